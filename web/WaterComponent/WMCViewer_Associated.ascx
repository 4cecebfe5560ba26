<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WMCViewer_Associated" %>
<label>Meter <wx:AssetControl ID="ACMaster" runat="server" Bind="WaterMeterComponent.MasterComponent.AssetKey" /></label>
<label>Component type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterMeterComponent.UnitType" /></label>
<label>Manufacturer <wx:EditBox ID="ebManufacturer" runat="server" Bind="WaterMeterComponent.Manufacturer" /></label>
<label>Model number <wx:EditBox ID="EBModelNo" runat="server" Bind="WaterMeterComponent.ModelNumber" /></label>
<label>Serial number <wx:EditBox ID="EBSerialNo" runat="server" Bind="WaterMeterComponent.SerialNumber" /></label>
<label>Manufactured <wx:EditBox ID="EBManufactured" runat="server" Bind="WaterMeterComponent.ManufacturedDate" /></label>
<label>Purchased <wx:EditBox ID="EBPurchased" runat="server" Bind="WaterMeterComponent.PurchasedDate" /></label>
<label>Installed <wx:EditBox ID="EBInstalled" runat="server" Bind="WaterMeterComponent.InstalledDate" /></label>
<label>Expires <wx:EditBox ID="EBExpireDate" runat="server" Bind="WaterMeterComponent.ExpireDate" /></label>
<label>Expired by <wx:EditBox ID="EBExpiredBy" runat="server" Bind="WaterMeterComponent.ExpiredBy" /></label>
<label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterMeterComponent.ServiceStatus" /></label>
<label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterMeterComponent.Ownership" /></label>
<label>As built <wx:EditBox ID="EBAsBuilt" runat="server" Bind="WaterMeterComponent.AsBuilt" /></label>
<h3>Safety messages</h3>
<wx:Grid ID="gdSafetyMessage" runat="server">
  <wx:GridColumn ID="gcMessage" runat="server" HeaderText="Message" Field="Message" />
</wx:Grid>
