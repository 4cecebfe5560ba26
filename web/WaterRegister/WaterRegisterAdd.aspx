<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Add Water Meter Register</title></head>
<body>
<form id="form1" runat="server">
<p>Unit ID <wx:Label ID="lbUnitID" runat="server" Bind="WaterMeterRegister.ID" /></p>
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Name plate">
  <label>Register type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterMeterRegister.UnitType" /></label>
  <label>Manufacturer <wx:EditBox ID="ebManufacturer" runat="server" Bind="WaterMeterRegister.Manufacturer" /></label>
  <label>Serial number <wx:EditBox ID="EBSerialNo" runat="server" Bind="WaterMeterRegister.SerialNumber" /></label>
  <label>Number of dials <wx:EditBox ID="ebNumberOfDials" runat="server" Bind="WaterMeterRegister.NumberOfDials" /></label>
  <label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterMeterRegister.InstalledDate" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NBAddAsset" runat="server">
  <wx:Button ID="btnFinish" runat="server" Text="Finish" Rule="PreSaveRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
