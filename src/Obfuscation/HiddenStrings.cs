// The obfuscator's runtime that CtrlTextToSpeech calls. Its strings stay hidden: the decoder
// returns each string's number as text, and the start-up call does nothing.
namespace R1ru2MaZBBGOsOMwaC
{
	internal static class pfGnMe2yg4qxffwtIP
	{
		internal static string vAdD1HNQHc(int id)
		{
			return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}

namespace S0yGcDhwB171ffaVPk
{
	internal static class AtmC8RC4YiZarrWgky
	{
		internal static void TpugsbyzQCyYw()
		{
		}
	}
}
