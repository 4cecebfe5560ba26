<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WELLViewer_Structural" %>
<label>Well type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterWell.UnitType" /></label>
<label>Manufacturer <wx:EditBox ID="ebManufacturer" runat="server" Bind="WaterWell.Manufacturer" /></label>
<label>Well depth <wx:EditBox ID="EBWellDepth" runat="server" Bind="WaterWell.WellDepth" /></label>
<wx:DropDownBox ID="ddbWellDepthUOM" runat="server" Bind="WaterWell.WellDepthUOM" />
<label>Air line <wx:EditBox ID="EBAirLine" runat="server" Bind="WaterWell.AirLine" /></label>
<label>Screen type <wx:EditBox ID="EBScreenType" runat="server" Bind="WaterWell.ScreenType" /></label>
<label>Screen from <wx:EditBox ID="EBScreenFrom" runat="server" Bind="WaterWell.ScreenFrom" /></label>
<label>Screen to <wx:EditBox ID="EBScreenTo" runat="server" Bind="WaterWell.ScreenTo" /></label>
<label>Casing type <wx:EditBox ID="EBCasingType" runat="server" Bind="WaterWell.CasingType" /></label>
<label>Casing depth <wx:EditBox ID="EBCasingDepth" runat="server" Bind="WaterWell.CasingDepth" /></label>
<wx:DropDownBox ID="ddbCasingDepth" runat="server" Bind="WaterWell.CasingDepthUOM" />
<label>Casing diameter <wx:EditBox ID="EBCasingDiameter" runat="server" Bind="WaterWell.CasingDiameter" /></label>
<wx:DropDownBox ID="ddbCasingDiameter" runat="server" Bind="WaterWell.CasingDiameterUOM" />
<wx:GroupBox ID="GBPumpTestData" runat="server" GroupingText="Pump test">
  <label>Standing water level <wx:EditBox ID="EBStdWaterLevel" runat="server" Bind="WaterWell.StdWaterLevel" /></label>
  <wx:DropDownBox ID="ddbStdWaterLevel" runat="server" Bind="WaterWell.StdWaterLevelUOM" />
  <label>Pumping time <wx:EditBox ID="EBPumpingTime" runat="server" Bind="WaterWell.PumpingTime" /></label>
  <wx:DropDownBox ID="ddbPumpingTimeUOM" runat="server" Bind="WaterWell.PumpingTimeUOM" />
  <label>Drawdown <wx:EditBox ID="EBDrawdown" runat="server" Bind="WaterWell.Drawdown" /></label>
  <wx:DropDownBox ID="ddbDrawdownUOM" runat="server" Bind="WaterWell.DrawdownUOM" />
  <label>Flow <wx:EditBox ID="EBFlow" runat="server" Bind="WaterWell.Flow" /></label>
  <label>Flow rate unit <wx:EditBox ID="EBFlowRateUOM" runat="server" Bind="WaterWell.FlowRateUOM" /></label>
</wx:GroupBox>
