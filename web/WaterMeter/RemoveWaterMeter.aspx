<%@ Page Language="C#" Inherits="Welririx.AssetManagement.Water.RemoveWaterMeter" %>
<html>
<head runat="server"><title>Remove Meter</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupArea ID="gaAssetInformation" runat="server" GroupingText="Meter">
  <label>Meter ID <wx:EditBox ID="ebAssetID" runat="server" Bind="Asset.ID" Required="true" ChangeRule="OnTextChangeAssetID" /></label>
  <wx:Button ID="btnRemovableAssetPopup" runat="server" Text="..." Rule="OnClickRemovableAssetPopup" />
  <label>Removed <wx:EditBox ID="ebRemovalDate" runat="server" Required="true" /></label>
  <label>Service status <wx:EditBox ID="ebServiceStatus" runat="server" Bind="WaterMeter.ServiceStatus" /></label>
</wx:GroupArea>
<wx:GroupArea ID="GroupArea1" runat="server" GroupingText="Where it stands">
  <label>Address <wx:EditBox ID="ebAddress" runat="server" ReadOnly="true" /></label>
  <label>Position <wx:EditBox ID="ebPosition" runat="server" Bind="WaterMeter.Position" ReadOnly="true" /></label>
  <label>Installed <wx:EditBox ID="ebInstalledDate" runat="server" Bind="WaterMeter.InstalledDate" ReadOnly="true" /></label>
</wx:GroupArea>
<wx:GroupArea ID="gaUsageReading" runat="server" GroupingText="Final reading">
  <wx:UserControlContainer ID="uccUsageReading" runat="server" />
</wx:GroupArea>
<wx:GroupArea ID="gaRegisters" runat="server" GroupingText="Registers">
  <wx:UserControlContainer ID="uccRegisters" runat="server" />
</wx:GroupArea>
<wx:GroupArea ID="gaComponents" runat="server" GroupingText="Components">
  <label>Meter component <wx:AssetControl ID="ACMeterComp" runat="server" Bind="WaterMeter.MeterComponent.AssetKey" AssetType="119" Enabled="false" /></label>
  <wx:Grid ID="gComponents" runat="server">
    <wx:GridColumn ID="gcID" runat="server" HeaderText="Component ID" />
    <wx:GridColumn ID="gcDesc" runat="server" HeaderText="Description" />
  </wx:Grid>
  <wx:Button ID="btnRefreshComponents" runat="server" Text="Refresh" Rule="RefreshChildComponents" />
</wx:GroupArea>
<wx:GroupArea ID="gaAssetInventory" runat="server" GroupingText="Expire">
  <label><wx:CheckBox ID="chkExpireAsset" runat="server" ChangeRule="OnCheckChangeExpireAsset" /> Expire the meter</label>
  <label>Expired by <wx:EditBox ID="ebExpiredBy" runat="server" Enabled="false" /></label>
  <wx:Button ID="btnExpiredBy" runat="server" Text="Choose" Rule="OnClickExpiredBy" />
  <label>Expire date <wx:EditBox ID="ebExpiredDate" runat="server" Enabled="false" /></label>
</wx:GroupArea>
<wx:NavigationBar ID="nbRemoveAsset" runat="server">
  <wx:Button ID="btnMeterInfo" runat="server" Text="Meter" Rule="OnOpenMeterInfoViewer" />
  <wx:Button ID="btnSave" runat="server" Text="Save" Rule="OnClickSave" />
  <wx:Button ID="btnClear" runat="server" Text="Clear" Rule="OnClickClear" />
  <wx:Button ID="btnClose" runat="server" Text="Close" Rule="OnClickClose" />
</wx:NavigationBar>
</form>
</body>
</html>
