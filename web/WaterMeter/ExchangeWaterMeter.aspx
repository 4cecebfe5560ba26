<%@ Page Language="C#" Inherits="Welririx.AssetManagement.Water.ExchangeWaterMeter" %>
<html>
<head runat="server"><title>Exchange Meter</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupArea ID="ExchangeAssetInformationGroupArea" runat="server" GroupingText="Exchange">
  <label>Exchanged <wx:EditBox ID="ebExchangeDate" runat="server" Bind="BindedInstallableWaterMeter.InstalledDate" Required="true" /></label>
  <label>Exchanged by <wx:EditBox ID="ebExchangedBy" runat="server" Bind="InstallableMeterReading.ReadBy.EmployeeID" /></label>
  <label>Source <wx:EditBox ID="ebReadingSource" runat="server" Bind="InstallableMeterReading.Source" /></label>
  <label><wx:CheckBox ID="chkInstallMeter" runat="server" Checked="true" ChangeRule="OnMeterSelected" ClearRule="OnMeterDeselected" /> Exchange the meter</label>
  <label><wx:CheckBox ID="chkInstallComponent" runat="server" Enabled="false" ChangeRule="OnMeterComponentSelected" ClearRule="OnMeterComponentDeselected" /> Exchange the meter component</label>
</wx:GroupArea>
<wx:GroupArea ID="ExchangeRemovedAssetGroupArea" runat="server" GroupingText="Meter removed">
  <label>Meter ID <wx:EditBox ID="ebRemovableAssetId" runat="server" Bind="RemovableAsset.ID" Required="true" ChangeRule="OnTextChangeRemovableAssetId" /></label>
  <wx:Button ID="btnRemovableAssetPopup" runat="server" Text="..." Rule="OnClickRemovableAssetPopup" />
  <wx:Button ID="btnRemovableMeterInfo" runat="server" Text="Meter" Rule="OnOpenRemovableMeterInfoViewer" />
  <label>Service status <wx:EditBox ID="ebRemovableAssetServiceStatus" runat="server" Bind="BindedRemovableWaterMeter.ServiceStatus" /></label>
  <label>Address <wx:EditBox ID="ebRemovableAssetAddress" runat="server" ReadOnly="true" /></label>
  <label>Position <wx:EditBox ID="ebRemovableAssetPosition" runat="server" Bind="BindedRemovableWaterMeter.Position" ReadOnly="true" /></label>
  <label>Installed <wx:EditBox ID="ebInstalledDate" runat="server" Bind="BindedRemovableWaterMeter.InstalledDate" ReadOnly="true" /></label>
  <wx:UserControlContainer ID="uccRemovedMeter" runat="server" />
  <wx:UserControlContainer ID="uccRemovedRegisters" runat="server" />
  <label>Meter component <wx:AssetControl ID="ACRemovedMeterComp" runat="server" Bind="BindedRemovableWaterMeter.MeterComponent.AssetKey" AssetType="119" Enabled="false" /></label>
  <label><wx:CheckBox ID="chkExpireAsset" runat="server" ChangeRule="OnCheckChangeExpireAsset" /> Expire the meter</label>
  <label>Expired by <wx:EditBox ID="ebExpiredBy" runat="server" Enabled="false" /></label>
  <wx:Button ID="btnExpiredBy" runat="server" Text="Choose" Rule="OnClickExpiredBy" />
  <label>Expire date <wx:EditBox ID="ebExpiredDate" runat="server" Enabled="false" /></label>
</wx:GroupArea>
<wx:GroupArea ID="ExchangeInstalledAssetGroupArea" runat="server" GroupingText="Meter installed">
  <label>Meter ID <wx:EditBox ID="ebInstallableAssetId" runat="server" Bind="InstallableAsset.ID" Required="true" ChangeRule="OnTextChangeInstallableAssetId" /></label>
  <wx:Button ID="btnInstallableAssetPopup" runat="server" Text="..." Rule="OnClickInstallableAssetPopup" />
  <wx:Button ID="btnInstallableMeterInfo" runat="server" Text="Meter" Rule="OnOpenInstallableMeterInfoViewer" />
  <wx:TextTemplate ID="lblCreateMeter" runat="server" Text="Create meter" Rule="OnCreateMeter" />
  <label>Service status <wx:EditBox ID="ebInstallableAssetServiceStatus" runat="server" Bind="BindedInstallableWaterMeter.ServiceStatus" /></label>
  <label><wx:CheckBox ID="chkLocationBasedInformation" runat="server" Bind="BindedInstallableWaterMeter.LocationBasedInformationForNewMeter" /> Take the removed meter's area, district, location and map number</label>
  <wx:UserControlContainer ID="uccInstalledMeter" runat="server" />
  <wx:UserControlContainer ID="uccInstalledRegisters" runat="server" />
  <label>Meter component <wx:AssetControl ID="ACInstalledMeterComp" runat="server" Bind="BindedInstallableWaterMeter.MeterComponent.AssetKey" AssetType="119" Enabled="false" /></label>
  <wx:TextTemplate ID="lblCreateMeterComponent" runat="server" Text="Create a meter component" Rule="OnCreateMeterComponent" Visible="false" />
</wx:GroupArea>
<wx:UserControlContainer ID="uccExchangeComponents" runat="server" />
<wx:NavigationBar ID="nbExchangeWaterMeter" runat="server">
  <wx:Button ID="btnSave" runat="server" Text="Exchange" Rule="OnClickExchangeAssets" />
  <wx:Button ID="btnClear" runat="server" Text="Clear" Rule="OnClickClear" />
  <wx:Button ID="btnClose" runat="server" Text="Close" Rule="OnClickClose" />
</wx:NavigationBar>
</form>
</body>
</html>
