// Stand-in for the Welririx platform: the platform namespaces that the module's using directives name but whose
// types the compiled module code does not use. An empty namespace is not kept in Welririx.dll, so the module's own
// build compiles this file (src/Welririx.AssetManagement.Water.csproj); a namespace leaves this list once a
// stand-in type lives in it.
namespace Welririx.AssetManagement.Address { }
namespace Welririx.Common.Search { }
namespace Welririx.Common.Utility { }
namespace Welririx.Controller.Security { }
namespace Welririx.Controller.Terrain { }
namespace Welririx.Controller.Trace.LinearEvent { }
namespace Welririx.Core.Collections { }
namespace Welririx.Core.ConfigComp { }
namespace Welririx.Core.DD { }
namespace Welririx.Core.Meta.ComponentSystem { }
namespace Welririx.Core.Navigation { }
namespace Welririx.Core.Output { }
namespace Welririx.Core.Persistence { }
namespace Welririx.Core.Query { }
namespace Welririx.Core.Resources { }
namespace Welririx.Core.Search { }
namespace Welririx.Core.Search.QueryConstants { }
namespace Welririx.Core.SearchCriteria { }
namespace Welririx.Core.Security { }
namespace Welririx.Data.Common.PrimaryKey { }
namespace Welririx.Data.Terrain.Trace.LinearEvent { }
namespace Welririx.Json { }
namespace Welririx.Modules.Terrain.Asset { }
namespace Welririx.Modules.Terrain.Navigation { }
namespace Welririx.Modules.Terrain.Security { }
namespace Welririx.Security { }
