<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Add Water Well</title></head>
<body>
<form id="form1" runat="server">
<p>Unit ID <wx:Label ID="lbUnitID" runat="server" Bind="WaterWell.ID" /></p>
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Structural">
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
</wx:GroupBox>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Associated">
  <label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterWell.InstalledDate" /></label>
  <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterWell.ServiceStatus" /></label>
  <label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterWell.Ownership" /></label>
  <label>As built <wx:EditBox ID="EBAsBuilt" runat="server" Bind="WaterWell.AsBuilt" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NBAddAsset" runat="server">
  <wx:Button ID="btnFinish" runat="server" Text="Finish" Rule="FinishRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
