<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.InstalledSingleMeter" %>
<label>Reading <wx:EditBox ID="ebInstallableAssetReading" runat="server" Bind="InstallableMeterReading.Reading" /></label>
<label><wx:CheckBox ID="chkInstallableAssetZeroReading" runat="server" /> <wx:TextTemplate ID="lblRecordInstallableZeroReading" runat="server" Text="Record zero reading" Rule="OnClickSetZeroReadingForInstallableAsset" /></label>
<label>Reader code <wx:EditBox ID="ebInstallableAssetReaderCode" runat="server" Bind="InstallableMeterReading.ReaderCode" /></label>
<wx:Button ID="btn_ebInstallableAssetReaderCode" runat="server" Text="..." Rule="OnOpenMeterReaderCode" />
<label>Reason <wx:EditBox ID="ebInstallableAssetReason" runat="server" Bind="InstallableMeterReading.Reason" /></label>
<label>Field notes <wx:EditBox ID="ebInstallableAssetFieldNotes" runat="server" Bind="InstallableMeterReading.FieldNotes" /></label>
