<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Add Water Pump</title></head>
<body>
<form id="form1" runat="server">
<p>Unit ID <wx:Label ID="lbUnitID" runat="server" Bind="WaterPump.ID" /></p>
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Structural">
  <label>Pump type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterPump.UnitType" /></label>
  <label>Manufacturer <wx:EditBox ID="ebManufacturer" runat="server" Bind="WaterPump.Manufacturer" /></label>
  <label>Model number <wx:EditBox ID="EBModelNo" runat="server" Bind="WaterPump.ModelNumber" /></label>
  <label>Serial number <wx:EditBox ID="EBSerialNo" runat="server" Bind="WaterPump.SerialNumber" /></label>
  <label>Motor serial number <wx:EditBox ID="EBMotorSerialNo" runat="server" Bind="WaterPump.MotorSerialNumber" /></label>
  <label>Outlet <wx:EditBox ID="EBOutlet" runat="server" Bind="WaterPump.Outlet" /></label>
  <label>Flow <wx:EditBox ID="EBFlow" runat="server" Bind="WaterPump.Flow" /></label>
  <label>Unit <wx:EditBox ID="EBFlowUOM" runat="server" Bind="WaterPump.FlowUOM" /></label>
  <label>Trim <wx:EditBox ID="EBTrim" runat="server" Bind="WaterPump.Trim" /></label>
  <label>RPM <wx:EditBox ID="EBRpms" runat="server" Bind="WaterPump.Rpms" /></label>
  <label>Total dynamic head <wx:EditBox ID="EBTotalDynamic" runat="server" Bind="WaterPump.TotalDynamic" /></label>
  <label>Average monthly usage <wx:EditBox ID="EBAveMonthlyUsage" runat="server" Bind="WaterPump.AverageMonthlyUsage" /></label>
  <label>Unit <wx:EditBox ID="EBAveMonthlyUsageUOM" runat="server" Bind="WaterPump.AverageMonthlyUsageUOM" /></label>
  <label>Total usage <wx:EditBox ID="EBTotalUsage" runat="server" Bind="WaterPump.TotalUsage" /></label>
  <label>Unit <wx:EditBox ID="EBTotalUsageUOM" runat="server" Bind="WaterPump.TotalUsageUOM" /></label>
  <label>Expected life <wx:EditBox ID="EBExpectedLife" runat="server" Bind="WaterPump.ExpectedLife" /></label>
  <wx:DropDownBox ID="ddbExpLifeUOM" runat="server" Bind="WaterPump.ExpectedLifeUOM" />
  <label>Mean time between failures <wx:EditBox ID="EBMTBF" runat="server" Bind="WaterPump.MTBF" /></label>
  <wx:DropDownBox ID="ddbMtbfUOM" runat="server" Bind="WaterPump.MTBFUOM" />
</wx:GroupBox>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Associated">
  <label>Manufactured <wx:EditBox ID="EBManufactured" runat="server" Bind="WaterPump.Manufactured" /></label>
  <label>Purchased <wx:EditBox ID="EBPurchased" runat="server" Bind="WaterPump.Purchased" /></label>
  <label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterPump.InstalledDate" /></label>
  <label>Expires <wx:EditBox ID="EBExpireDate" runat="server" Bind="WaterPump.ExpireDate" /></label>
  <label>Expired by <wx:EditBox ID="EBExpiredBy" runat="server" Bind="WaterPump.ExpiredBy" /></label>
  <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterPump.ServiceStatus" /></label>
  <label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterPump.Ownership" /></label>
  <label>As built <wx:EditBox ID="EBAsBuilt" runat="server" Bind="WaterPump.AsBuilt" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NBAddAsset" runat="server">
  <wx:Button ID="btnFinish" runat="server" Text="Finish" Rule="PreSaveRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
