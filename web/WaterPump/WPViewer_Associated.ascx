<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WPViewer_Associated" %>
<label>Manufactured <wx:EditBox ID="EBManufactured" runat="server" Bind="WaterPump.Manufactured" /></label>
<label>Purchased <wx:EditBox ID="EBPurchased" runat="server" Bind="WaterPump.Purchased" /></label>
<label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterPump.InstalledDate" /></label>
<label>Expires <wx:EditBox ID="EBExpireDate" runat="server" Bind="WaterPump.ExpireDate" /></label>
<label>Expired by <wx:EditBox ID="EBExpiredBy" runat="server" Bind="WaterPump.ExpiredBy" /></label>
<label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterPump.ServiceStatus" /></label>
<label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterPump.Ownership" /></label>
<label>As built <wx:EditBox ID="EBAsBuilt" runat="server" Bind="WaterPump.AsBuilt" /></label>
<h3>Safety messages</h3>
<wx:Grid ID="gdSafetyMessage" runat="server">
  <wx:GridColumn ID="gcMessage" runat="server" HeaderText="Message" Field="Message" />
</wx:Grid>
