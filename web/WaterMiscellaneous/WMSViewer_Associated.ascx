<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WMSViewer_Associated" %>
<label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterMiscellaneous.InstalledDate" /></label>
<label>Expires <wx:EditBox ID="EBExpireDate" runat="server" Bind="WaterMiscellaneous.ExpireDate" /></label>
<label>Expired by <wx:EditBox ID="EBExpiredBy" runat="server" Bind="WaterMiscellaneous.ExpiredBy" /></label>
<label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterMiscellaneous.ServiceStatus" /></label>
<label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterMiscellaneous.Ownership" /></label>
<label>As built <wx:EditBox ID="EBAsBuilt" runat="server" Bind="WaterMiscellaneous.AsBuilt" /></label>
<h3>Safety messages</h3>
<wx:Grid ID="gdSafetyMessage" runat="server">
  <wx:GridColumn ID="gcMessage" runat="server" HeaderText="Message" Field="Message" />
</wx:Grid>
