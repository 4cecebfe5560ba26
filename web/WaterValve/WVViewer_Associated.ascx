<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WVViewer_Associated" %>
<label>Manufactured <wx:EditBox ID="EBManufactured" runat="server" Bind="WaterValve.ManufacturedDate" /></label>
<label>Purchased <wx:EditBox ID="EBPurchased" runat="server" Bind="WaterValve.PurchasedDate" /></label>
<label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterValve.InstalledDate" /></label>
<label>Expires <wx:EditBox ID="EBExpireDate" runat="server" Bind="WaterValve.ExpireDate" /></label>
<label>Expired by <wx:EditBox ID="EBExpiredBy" runat="server" Bind="WaterValve.ExpiredBy" /></label>
<label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterValve.ServiceStatus" /></label>
<label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterValve.Ownership" /></label>
<label>As built <wx:EditBox ID="EBAsBuilt" runat="server" Bind="WaterValve.AsBuilt" /></label>
<label>Obstruction <wx:EditBox ID="EBObstruction" runat="server" Bind="WaterValve.Obstruction" /></label>
<label>Water main <wx:AssetControl ID="ACWaterMain" runat="server" Bind="WaterValve.MainLine" AssetType="41" /></label>
<label>Service line <wx:AssetControl ID="ACServiceLine" runat="server" Bind="WaterValve.ServiceLine.AssetKey" /></label>
<label>Site <wx:AssetControl ID="ACSite" runat="server" Bind="WaterValve.Site" /></label>
<label>Complex <wx:AssetControl ID="ACComplex" runat="server" Bind="WaterValve.Complex" /></label>
<label>Usage area <wx:AssetControl ID="ACUsageArea" runat="server" Bind="WaterValve.UsageArea" /></label>
<label>Street segment <wx:AssetControl ID="ACStreetSegment" runat="server" Bind="WaterValve.StreetSegment" /></label>
<label>Intersection <wx:AssetControl ID="ACIntersection" runat="server" Bind="WaterValve.Intersection" /></label>
<h3>Safety messages</h3>
<wx:Grid ID="gdSafetyMessage" runat="server">
  <wx:GridColumn ID="gcMessage" runat="server" HeaderText="Message" Field="Message" />
</wx:Grid>
