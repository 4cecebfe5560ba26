<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Add Water Meter</title></head>
<body>
<form id="form1" runat="server">
<p>Unit ID <wx:Label ID="lbUnitID" runat="server" Bind="WaterMeter.ID" /></p>
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Meter type and registers">
  <label>Meter type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterMeter.UnitType" /></label>
  <wx:Button ID="btnMeterType" runat="server" Text="Set type" Rule="OnChangeMeterType" />
  <label>Configuration <wx:EditBox ID="ebMeterConfiguration" runat="server" ReadOnly="true" /></label>
  <wx:UserControlContainer ID="uccRegisters" runat="server" />
</wx:GroupBox>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Structural">
  <label>Manufacturer <wx:EditBox ID="ebManufacturer" runat="server" Bind="WaterMeter.Manufacturer" /></label>
  <label>Model number <wx:EditBox ID="EBModelNo" runat="server" Bind="WaterMeter.ModelNumber" /></label>
  <label>Serial number <wx:EditBox ID="EBSerialNo" runat="server" Bind="WaterMeter.SerialNumber" /></label>
  <label>Size <wx:EditBox ID="ebMeterSize" runat="server" Bind="WaterMeter.Size" /></label>
  <wx:DropDownBox ID="ddbSizeUOM" runat="server" Bind="WaterMeter.SizeUOM" />
  <label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterMeter.InstalledDate" /></label>
  <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterMeter.ServiceStatus" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NBAddAsset" runat="server">
  <wx:Button ID="btnFinish" runat="server" Text="Finish" Rule="PreSaveRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
