// Stand-in for the Welririx platform: namespaces that the module's using directives name but whose types the
// compiled module code does not use. An empty namespace is not kept in Welririx.dll, so the module's own build
// compiles this file (src/Welririx.AssetManagement.Water.csproj); a namespace leaves this list once a stand-in
// type lives in it.
namespace Welririx.Address { }
namespace Welririx.Common { }
namespace Welririx.Common.Data { }
namespace Welririx.Core.Logging { }
namespace Welririx.Data.OracleClient { }
namespace Welririx.GIS { }
namespace Welririx.Minidata { }
namespace Welririx.Response { }
namespace Welririx.Security { }
namespace Welririx.UI.Utils { }
namespace Welririx.Utility { }
