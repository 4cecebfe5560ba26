<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.HYViewer_Associated" %>
  <label>Water main <wx:AssetControl ID="ACWaterMain" runat="server" Bind="WaterHydrant.MainLine" AssetType="41" /></label>
  <label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterHydrant.InstalledDate" /></label>
  <label>Expires <wx:EditBox ID="EBExpireDate" runat="server" Bind="WaterHydrant.ExpireDate" /></label>
  <label>Expired by <wx:EditBox ID="EBExpiredBy" runat="server" Bind="WaterHydrant.ExpiredBy" /></label>
  <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterHydrant.ServiceStatus" /></label>
  <label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterHydrant.Ownership" /></label>
  <label>As built <wx:EditBox ID="EBAsBuilt" runat="server" Bind="WaterHydrant.AsBuilt" /></label>
<h3>Safety messages</h3>
<wx:Grid ID="gdSafetyMessage" runat="server">
  <wx:GridColumn ID="gcMessage" runat="server" HeaderText="Message" Field="Message" />
</wx:Grid>
