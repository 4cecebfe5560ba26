<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Add Water Meter Component</title></head>
<body>
<form id="form1" runat="server">
<p>Unit ID <wx:Label ID="lbUnitID" runat="server" Bind="WaterMeterComponent.ID" /></p>
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Associated">
  <label>Meter <wx:AssetControl ID="ACMaster" runat="server" Bind="WaterMeterComponent.MasterComponent.AssetKey" /></label>
  <label>Component type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterMeterComponent.UnitType" /></label>
  <label>Manufacturer <wx:EditBox ID="ebManufacturer" runat="server" Bind="WaterMeterComponent.Manufacturer" /></label>
  <label>Model number <wx:EditBox ID="EBModelNo" runat="server" Bind="WaterMeterComponent.ModelNumber" /></label>
  <label>Serial number <wx:EditBox ID="EBSerialNo" runat="server" Bind="WaterMeterComponent.SerialNumber" /></label>
  <label>Installed <wx:EditBox ID="EBInstalled" runat="server" Bind="WaterMeterComponent.InstalledDate" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NBAddAsset" runat="server">
  <wx:Button ID="btnFinish" runat="server" Text="Finish" Rule="PreSaveRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
