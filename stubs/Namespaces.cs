// Stand-in for the Welririx platform: namespaces that the module's using directives name but whose types the
// compiled module code does not use. An empty namespace is not kept in Welririx.dll, so the module's own build
// compiles this file (src/Welririx.AssetManagement.Water.csproj); a namespace leaves this list once a stand-in
// type lives in it.
namespace Welririx.AccessGroup { }
namespace Welririx.Address { }
namespace Welririx.AddressManagement { }
namespace Welririx.AssetManagement.Batch { }
namespace Welririx.AssetManagement.Common { }
namespace Welririx.AssetManagement.Operations { }
namespace Welririx.CAM.Web.Controls { }
namespace Welririx.Collections { }
namespace Welririx.Common { }
namespace Welririx.Common.Data { }
namespace Welririx.Core.Context { }
namespace Welririx.Core.Exceptions { }
namespace Welririx.Core.Localisation { }
namespace Welririx.Core.Logging { }
namespace Welririx.Core.Security { }
namespace Welririx.Core.Utilities.Logging { }
namespace Welririx.Data.OracleClient { }
namespace Welririx.Error { }
namespace Welririx.Exceptions { }
namespace Welririx.Foundation { }
namespace Welririx.GIS { }
namespace Welririx.Minidata { }
namespace Welririx.Persistence { }
namespace Welririx.Response { }
namespace Welririx.Search { }
namespace Welririx.Security { }
namespace Welririx.UI.AppletServices { }
namespace Welririx.UI.Utils { }
namespace Welririx.UI.Web.Applet { }
namespace Welririx.UI.Web.Behavior { }
namespace Welririx.UI.Web.EventWebParts { }
namespace Welririx.UI.Web.Infragistics { }
namespace Welririx.UI.Web.Resources { }
namespace Welririx.Utility { }
namespace Welririx.Web { }
