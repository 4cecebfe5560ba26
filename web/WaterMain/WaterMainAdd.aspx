<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Add Water Main</title></head>
<body>
<form id="form1" runat="server">
<p>From <wx:AssetControl ID="ACMainFrom" runat="server" Bind="WaterMain.UnitIDAsset" TypeBind="WaterMain.UnitIDType" Enabled="false" />
  to <wx:AssetControl ID="ACMainTo" runat="server" Bind="WaterMain.UnitID2Asset" TypeBind="WaterMain.UnitID2Type" Enabled="false" /></p>
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Structural">
  <label>Main type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterMain.UnitType" /></label>
  <label>Diameter <wx:EditBox ID="EBDiameter" runat="server" Bind="WaterMain.Diameter" /></label>
  <wx:DropDownBox ID="ddbDiameterUOM" runat="server" Bind="WaterMain.DiameterUOM" />
  <label>Length <wx:EditBox ID="EBLength" runat="server" Bind="WaterMain.Length" /></label>
  <wx:DropDownBox ID="ddbLengthUOM" runat="server" Bind="WaterMain.LengthUOM" />
  <label>Depth <wx:EditBox ID="EBDepth" runat="server" Bind="WaterMain.Depth" /></label>
  <wx:DropDownBox ID="ddbDepthUOM" runat="server" Bind="WaterMain.DepthUOM" />
  <label>Joint type <wx:EditBox ID="EBJointType" runat="server" Bind="WaterMain.JointType" /></label>
  <label>Joint length <wx:EditBox ID="EBJointLength" runat="server" Bind="WaterMain.JointLength" /></label>
  <wx:DropDownBox ID="ddbJointLengthUOM" runat="server" Bind="WaterMain.JointLengthUOM" />
  <label>Pipe type <wx:EditBox ID="EBPipeType" runat="server" Bind="WaterMain.PipeType" /></label>
  <label>Pipe class <wx:EditBox ID="EBPipeClass" runat="server" Bind="WaterMain.PipeClass" /></label>
  <label>Pipe schedule <wx:EditBox ID="EBPipeSchedule" runat="server" Bind="WaterMain.PipeSchedule" /></label>
  <label>Pipe gauge <wx:EditBox ID="EBPipeGauge" runat="server" Bind="WaterMain.PipeGauge" /></label>
  <label>Direction from the from node <wx:EditBox ID="EBDirFromFromNode" runat="server" Bind="WaterMain.DirFromFromNode" /></label>
  <label>Direction from the to node <wx:EditBox ID="EBDirFromToNode" runat="server" Bind="WaterMain.DirFromToNode" /></label>
  <label>Locator wire <wx:CheckBox ID="CBLocatorWire" runat="server" Bind="WaterMain.LocatorWire" /></label>
  <label>Surface cover <wx:EditBox ID="EBSurfaceCover" runat="server" Bind="WaterMain.SurfaceCover" /></label>
  <label>Soil type <wx:EditBox ID="EBSoilType" runat="server" Bind="WaterMain.SoilType" /></label>
  <label>Frost depth <wx:EditBox ID="EBFrostDepth" runat="server" Bind="WaterMain.FrostDepth" /></label>
  <wx:DropDownBox ID="ddbFrostDepthUOM" runat="server" Bind="WaterMain.FrostDepthUOM" />
  <label>Friction factor <wx:EditBox ID="EBFrictionFactor" runat="server" Bind="WaterMain.FrictionFactor" /></label>
  <label>Corrosion <wx:EditBox ID="EBCorrosion" runat="server" Bind="WaterMain.Corrosion" /></label>
  <label>Manufacturer <wx:EditBox ID="ebManufacturer" runat="server" Bind="WaterMain.Manufacturer" /></label>
  <label>Pressure zone <wx:EditBox ID="EBPressureZone" runat="server" Bind="WaterMain.PressureZone" /></label>
</wx:GroupBox>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Associated">
  <label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterMain.InstalledDate" /></label>
  <label>Expires <wx:EditBox ID="EBExpireDate" runat="server" Bind="WaterMain.ExpireDate" /></label>
  <label>Expired by <wx:EditBox ID="EBExpiredBy" runat="server" Bind="WaterMain.ExpiredBy" /></label>
  <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterMain.ServiceStatus" /></label>
  <label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterMain.Ownership" /></label>
  <label>As built <wx:EditBox ID="EBAsBuilt" runat="server" Bind="WaterMain.AsBuilt" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NBAddAsset" runat="server">
  <wx:Button ID="btnFinish" runat="server" Text="Finish" Rule="FinishRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
