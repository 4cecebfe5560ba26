<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WMNViewer_Structural" %>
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
