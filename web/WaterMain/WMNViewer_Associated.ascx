<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WMNViewer_Associated" %>
  <label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterMain.InstalledDate" /></label>
  <label>Expires <wx:EditBox ID="EBExpireDate" runat="server" Bind="WaterMain.ExpireDate" /></label>
  <label>Expired by <wx:EditBox ID="EBExpiredBy" runat="server" Bind="WaterMain.ExpiredBy" /></label>
  <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterMain.ServiceStatus" /></label>
  <label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterMain.Ownership" /></label>
  <label>As built <wx:EditBox ID="EBAsBuilt" runat="server" Bind="WaterMain.AsBuilt" /></label>
<h3>Safety messages</h3>
<wx:Grid ID="gdSafetyMessage" runat="server">
  <wx:GridColumn ID="gcMessage" runat="server" HeaderText="Message" Field="Message" />
</wx:Grid>
