// Stand-in for Crownwood.Magic.Docking (DotNetMagic docking), which the old General page imports
// and uses nothing from. A namespace of another assembly exists only through a type in it.
namespace Crownwood.Magic.Docking { internal static class OtherVersionImport { } }
