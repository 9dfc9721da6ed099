// The csproj's InternalsVisibleTo item makes no attribute while GenerateAssemblyInfo is off, so the
// tests reach the program's internal dialogs through this one.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Preference.Tests")]
