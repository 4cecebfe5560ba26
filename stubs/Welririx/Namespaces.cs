// Stand-in for the Welririx platform: namespaces that the module's files name in a using directive but take
// no type from. A namespace exists for the compiler only through a type, so each holds an internal marker.
namespace Welririx.Error { internal static class NamespaceMarker { } }
namespace Welririx.Address { internal static class NamespaceMarker { } }
namespace Welririx.Utilities { internal static class NamespaceMarker { } }
namespace Welririx.Extensions { internal static class NamespaceMarker { } }
namespace Welririx.Search { internal static class NamespaceMarker { } }
namespace Welririx.Core.Exceptions { internal static class NamespaceMarker { } }
namespace Welririx.Core.EFIProxy { internal static class NamespaceMarker { } }
namespace Welririx.Core.Query { internal static class NamespaceMarker { } }
namespace Welririx.Core.Expressions { internal static class NamespaceMarker { } }
namespace Welririx.Core.Context { internal static class NamespaceMarker { } }
namespace Welririx.Core.Security { internal static class NamespaceMarker { } }
namespace Welririx.AssetManagement.Batch { internal static class NamespaceMarker { } }
namespace Welririx.UI.Web.Behavior { internal static class NamespaceMarker { } }
