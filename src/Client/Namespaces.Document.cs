// Namespaces that the document pages import and that hold nothing they use.
namespace Library.FormLibrary { }
namespace PELDEBEX.Client.Entity { }
