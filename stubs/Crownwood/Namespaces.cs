// Stand-in for Crownwood DotNetMagic: namespaces that the client imports and that hold nothing it
// uses. A namespace of another assembly exists only through a type in it, hence the empty markers.
namespace Crownwood.Magic.Docking { internal static class NamespaceMarker { } }
