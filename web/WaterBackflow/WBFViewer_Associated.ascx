<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WBFViewer_Associated" %>
<label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterBackflowPreventer.InstalledDate" /></label>
<label>Expires <wx:EditBox ID="EBExpireDate" runat="server" Bind="WaterBackflowPreventer.ExpireDate" /></label>
<label>Expired by <wx:EditBox ID="EBExpiredBy" runat="server" Bind="WaterBackflowPreventer.ExpiredBy" /></label>
<label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterBackflowPreventer.ServiceStatus" /></label>
<label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterBackflowPreventer.Ownership" /></label>
<label>As built <wx:EditBox ID="EBAsBuilt" runat="server" Bind="WaterBackflowPreventer.AsBuilt" /></label>
<label>Responsibility <wx:EditBox ID="EBResponsibility" runat="server" Bind="WaterBackflowPreventer.Responsibility" /></label>
<label>Water main <wx:AssetControl ID="ACWaterMain" runat="server" Bind="WaterBackflowPreventer.MainLine" AssetType="41" /></label>
<label>Service line <wx:AssetControl ID="ACServiceLine" runat="server" Bind="WaterBackflowPreventer.ServiceLine.AssetKey" /></label>
<label>Site <wx:AssetControl ID="ACSite" runat="server" Bind="WaterBackflowPreventer.Site" /></label>
<label>Complex <wx:AssetControl ID="ACComplex" runat="server" Bind="WaterBackflowPreventer.Complex" /></label>
<label>Usage area <wx:AssetControl ID="ACUsageArea" runat="server" Bind="WaterBackflowPreventer.UsageArea" /></label>
<label>Street segment <wx:AssetControl ID="ACStreetSegment" runat="server" Bind="WaterBackflowPreventer.StreetSegment" /></label>
<h3>Safety messages</h3>
<wx:Grid ID="gdSafetyMessage" runat="server">
  <wx:GridColumn ID="gcMessage" runat="server" HeaderText="Message" Field="Message" />
</wx:Grid>
