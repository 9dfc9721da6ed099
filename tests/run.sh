#!/usr/bin/env bash
# Installs what is missing (Mono, Xvfb), builds the solution and runs the tests under Mono.
set -euo pipefail
cd "$(dirname "$0")/.."
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null; then
	apt-get update -qq
	DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth >/dev/null
fi
dotnet build Preference.sln -c Release -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
xvfb-run -a mono "$runner" tests/Preference.Tests/bin/Release/net48/Preference.Tests.dll -noshadow -parallel none
