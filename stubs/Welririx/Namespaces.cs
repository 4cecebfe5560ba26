// Stand-in for the Welririx platform: the namespaces that the module's files open with `using` and take no
// type from. Each holds one internal marker, so that the namespace exists and nothing else is exposed.

namespace Microsoft.Web.UI.WebControls { internal static class NamespaceMarker { } }
namespace Welririx.Address { internal static class NamespaceMarker { } }
namespace Welririx.AssetManagement.BaseApplets { internal static class NamespaceMarker { } }
namespace Welririx.AssetManagement.UI.Web { internal static class NamespaceMarker { } }
namespace Welririx.Common { internal static class NamespaceMarker { } }
namespace Welririx.Common.Data { internal static class NamespaceMarker { } }
namespace Welririx.Core.Exceptions { internal static class NamespaceMarker { } }
namespace Welririx.Core.Logging { internal static class NamespaceMarker { } }
namespace Welririx.Core.Persistence { internal static class NamespaceMarker { } }
namespace Welririx.Core.Query { internal static class NamespaceMarker { } }
namespace Welririx.Core.Security { internal static class NamespaceMarker { } }
namespace Welririx.Graphics { internal static class NamespaceMarker { } }
namespace Welririx.Office.Global { internal static class NamespaceMarker { } }
namespace Welririx.Platform { internal static class NamespaceMarker { } }
namespace Welririx.Response { internal static class NamespaceMarker { } }
namespace Welririx.Security { internal static class NamespaceMarker { } }
namespace Welririx.Security.SecurityServices { internal static class NamespaceMarker { } }
namespace Welririx.UI.Utility { internal static class NamespaceMarker { } }
namespace Welririx.UI.Utils { internal static class NamespaceMarker { } }
namespace Welririx.UI.Web.ServerControls { internal static class NamespaceMarker { } }
namespace Welririx.Utility { internal static class NamespaceMarker { } }
