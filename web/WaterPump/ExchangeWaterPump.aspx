<%@ Page Language="C#" Inherits="Welririx.AssetManagement.Water.ExchangeWaterPump" %>
<html>
<head runat="server"><title>Exchange Pump</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupArea ID="ExchangeAssetInformationGroupArea" runat="server" GroupingText="Exchange">
  <label>Exchanged <wx:EditBox ID="ebExchangeDate" runat="server" Bind="BindedInstallableWaterPump.InstalledDate" Required="true" /></label>
  <label><wx:CheckBox ID="chkCopyInformation" runat="server" /> Copy information</label>
</wx:GroupArea>
<wx:GroupArea ID="ExchangeRemovedAssetGroupArea" runat="server" GroupingText="Pump removed">
  <label>Pump ID <wx:EditBox ID="ebRemovableAssetId" runat="server" Bind="RemovableAsset.ID" Required="true" ChangeRule="OnTextChangeRemovableAssetId" /></label>
  <wx:Button ID="btnRemovableAssetPopup" runat="server" Text="..." Rule="OnClickRemovableAssetPopup" />
  <label>Address <wx:EditBox ID="ebRemovableAssetAddress" runat="server" ReadOnly="true" /></label>
  <label>Position <wx:EditBox ID="ebRemovableAssetPosition" runat="server" Bind="BindedRemovableWaterPump.Position" ReadOnly="true" /></label>
  <label>Installed <wx:EditBox ID="ebInstalledDate" runat="server" Bind="BindedRemovableWaterPump.InstalledDate" ReadOnly="true" /></label>
  <label>Service status <wx:EditBox ID="ebRemovableAssetServiceStatus" runat="server" Bind="BindedRemovableWaterPump.ServiceStatus" /></label>
  <label>Reading <wx:EditBox ID="ebRemovableAssetReading" runat="server" Bind="BindedRemovableWaterPump.TotalUsage" /></label>
  <label><wx:CheckBox ID="chkRemovableAssetZeroReading" runat="server" /> <wx:TextTemplate ID="ttOldAssetRecordZeroReading" runat="server" Text="Record zero reading" Rule="OnClickSetZeroReadingForRemovableAsset" /></label>
  <label><wx:CheckBox ID="chkExpireAsset" runat="server" ChangeRule="OnCheckChangeExpireAsset" /> Expire the asset</label>
  <label>Expired by <wx:EditBox ID="ebExpiredBy" runat="server" Enabled="false" /></label>
  <wx:Button ID="btnExpiredBy" runat="server" Text="Choose" Rule="OnClickExpiredBy" />
  <label>Expire date <wx:EditBox ID="ebExpiredDate" runat="server" Enabled="false" /></label>
</wx:GroupArea>
<wx:GroupArea ID="ExchangeInstalledAssetGroupArea" runat="server" GroupingText="Pump installed">
  <label>Pump ID <wx:EditBox ID="ebInstallableAssetId" runat="server" Bind="InstallableAsset.ID" Required="true" ChangeRule="OnTextChangeInstallableAssetId" /></label>
  <wx:Button ID="btnInstallableAssetPopup" runat="server" Text="..." Rule="OnClickInstallableAssetPopup" />
  <label>Service status <wx:EditBox ID="ebInstallableServiceStatus" runat="server" Bind="BindedInstallableWaterPump.ServiceStatus" /></label>
  <label>Reading <wx:EditBox ID="ebInstallableAssetReading" runat="server" Bind="BindedInstallableWaterPump.TotalUsage" /></label>
  <label><wx:CheckBox ID="chkInstallableAssetZeroReading" runat="server" /> <wx:TextTemplate ID="ttRecordZeroReading" runat="server" Text="Record zero reading" Rule="OnClickSetZeroReadingForInstallableAsset" /></label>
</wx:GroupArea>
<wx:NavigationBar ID="nbExchangeWaterPump" runat="server">
  <wx:Button ID="btnSave" runat="server" Text="Save" Rule="OnClickSave" />
  <wx:Button ID="btnClear" runat="server" Text="Clear" Rule="OnClickClear" />
  <wx:Button ID="btnClose" runat="server" Text="Close" Rule="OnClickClose" />
</wx:NavigationBar>
</form>
</body>
</html>
