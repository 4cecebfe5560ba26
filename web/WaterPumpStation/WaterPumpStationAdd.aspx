<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Add Water Pump Station</title></head>
<body>
<form id="form1" runat="server">
<p>Unit ID <wx:Label ID="lbUnitID" runat="server" Bind="WaterPumpStation.ID" /></p>
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Structural">
  <label>Station type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterPumpStation.UnitType" /></label>
  <label>Model number <wx:EditBox ID="EBModelNo" runat="server" Bind="WaterPumpStation.ModelNumber" /></label>
  <label>Serial number <wx:EditBox ID="EBSerialNo" runat="server" Bind="WaterPumpStation.SerialNumber" /></label>
  <label>Wet well volume <wx:EditBox ID="EBWetWellVolume" runat="server" Bind="WaterPumpStation.WetWellVolume" /></label>
  <wx:DropDownBox ID="ddbWetWellVolumeUOM" runat="server" Bind="WaterPumpStation.WetWellVolumeUOM" />
  <label>Wet well elevation <wx:EditBox ID="EBWetWellElevation" runat="server" Bind="WaterPumpStation.WetWellElevation" /></label>
  <wx:DropDownBox ID="ddbWetWellElevationUOM" runat="server" Bind="WaterPumpStation.WetWellElevationUOM" />
  <label>Overflow elevation <wx:EditBox ID="EBOverflowElevation" runat="server" Bind="WaterPumpStation.OverflowElevation" /></label>
  <wx:DropDownBox ID="ddbOverflowElevation" runat="server" Bind="WaterPumpStation.OverflowElevationUOM" />
  <label>Number of pumps <wx:EditBox ID="EBNoOfPumps" runat="server" Bind="WaterPumpStation.NoOfPumps" /></label>
  <label>Pump capacity <wx:EditBox ID="EBPumpCapacity" runat="server" Bind="WaterPumpStation.PumpCapacity" /></label>
  <wx:DropDownBox ID="ddbPumpCapacity" runat="server" Bind="WaterPumpStation.PumpCapacityUOM" />
  <label>Pump discharge <wx:EditBox ID="EBPumpDischarge" runat="server" Bind="WaterPumpStation.PumpDischarge" /></label>
  <wx:DropDownBox ID="ddbPumpDischarge" runat="server" Bind="WaterPumpStation.PumpDischargeUOM" />
</wx:GroupBox>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Associated">
  <label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterPumpStation.InstalledDate" /></label>
  <label>Expires <wx:EditBox ID="EBExpireDate" runat="server" Bind="WaterPumpStation.ExpireDate" /></label>
  <label>Expired by <wx:EditBox ID="EBExpiredBy" runat="server" Bind="WaterPumpStation.ExpiredBy" /></label>
  <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterPumpStation.ServiceStatus" /></label>
  <label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterPumpStation.Ownership" /></label>
  <label>As built <wx:EditBox ID="EBAsBuilt" runat="server" Bind="WaterPumpStation.AsBuilt" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NBAddAsset" runat="server">
  <wx:Button ID="btnFinish" runat="server" Text="Finish" Rule="FinishRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
