<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WPSViewer_Associated" %>
<label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterPumpStation.InstalledDate" /></label>
<label>Expires <wx:EditBox ID="EBExpireDate" runat="server" Bind="WaterPumpStation.ExpireDate" /></label>
<label>Expired by <wx:EditBox ID="EBExpiredBy" runat="server" Bind="WaterPumpStation.ExpiredBy" /></label>
<label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterPumpStation.ServiceStatus" /></label>
<label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterPumpStation.Ownership" /></label>
<label>As built <wx:EditBox ID="EBAsBuilt" runat="server" Bind="WaterPumpStation.AsBuilt" /></label>
<h3>Safety messages</h3>
<wx:Grid ID="gdSafetyMessage" runat="server">
  <wx:GridColumn ID="gcMessage" runat="server" HeaderText="Message" Field="Message" />
</wx:Grid>
