<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WPLViewer_Associated" %>
<label>Plant type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterTreatmentPlant.UnitType" /></label>
<label>Area size <wx:EditBox ID="EBAreaSize" runat="server" Bind="WaterTreatmentPlant.AreaSize" /></label>
<wx:DropDownBox ID="ddbAreaSizeUOM" runat="server" Bind="WaterTreatmentPlant.AreaSizeUOM" />
<label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterTreatmentPlant.InstalledDate" /></label>
<label>Expires <wx:EditBox ID="EBExpireDate" runat="server" Bind="WaterTreatmentPlant.ExpireDate" /></label>
<label>Expired by <wx:EditBox ID="EBExpiredBy" runat="server" Bind="WaterTreatmentPlant.ExpiredBy" /></label>
<label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterTreatmentPlant.ServiceStatus" /></label>
<label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterTreatmentPlant.Ownership" /></label>
<label>As built <wx:EditBox ID="EBAsBuilt" runat="server" Bind="WaterTreatmentPlant.AsBuilt" /></label>
<h3>Safety messages</h3>
<wx:Grid ID="gdSafetyMessage" runat="server">
  <wx:GridColumn ID="gcMessage" runat="server" HeaderText="Message" Field="Message" />
</wx:Grid>
