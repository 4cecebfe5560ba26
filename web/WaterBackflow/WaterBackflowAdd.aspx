<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Add Water Backflow Preventer</title></head>
<body>
<form id="form1" runat="server">
<p>Unit ID <wx:Label ID="lbUnitID" runat="server" Bind="WaterBackflowPreventer.ID" /></p>
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Structural">
  <label>Backflow type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterBackflowPreventer.UnitType" /></label>
  <label>Manufacturer <wx:EditBox ID="ebManufacturer" runat="server" Bind="WaterBackflowPreventer.Manufacturer" /></label>
  <label>Model number <wx:EditBox ID="EBModelNumber" runat="server" Bind="WaterBackflowPreventer.ModelNumber" /></label>
  <label>Serial number <wx:EditBox ID="EBSerialNumber" runat="server" Bind="WaterBackflowPreventer.SerialNumber" /></label>
  <label>Size <wx:EditBox ID="EBBackflowSize" runat="server" Bind="WaterBackflowPreventer.BackflowSize" /></label>
  <wx:DropDownBox ID="ddbBackflowSizeUOM" runat="server" Bind="WaterBackflowPreventer.BackflowSizeUOM" />
</wx:GroupBox>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Associated">
  <label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterBackflowPreventer.InstalledDate" /></label>
  <label>Expires <wx:EditBox ID="EBExpireDate" runat="server" Bind="WaterBackflowPreventer.ExpireDate" /></label>
  <label>Expired by <wx:EditBox ID="EBExpiredBy" runat="server" Bind="WaterBackflowPreventer.ExpiredBy" /></label>
  <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterBackflowPreventer.ServiceStatus" /></label>
  <label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterBackflowPreventer.Ownership" /></label>
  <label>As built <wx:EditBox ID="EBAsBuilt" runat="server" Bind="WaterBackflowPreventer.AsBuilt" /></label>
  <label>Responsibility <wx:EditBox ID="EBResponsibility" runat="server" Bind="WaterBackflowPreventer.Responsibility" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NBAddAsset" runat="server">
  <wx:Button ID="btnFinish" runat="server" Text="Finish" Rule="FinishRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
