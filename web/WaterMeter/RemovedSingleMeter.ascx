<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.RemovedSingleMeter" %>
<label>Reading <wx:EditBox ID="ebRemovableAssetReading" runat="server" Bind="RemovableMeterReading.Reading" /></label>
<label><wx:CheckBox ID="chkRemovableAssetZeroReading" runat="server" /> <wx:TextTemplate ID="lblRecordRemovableZeroReading" runat="server" Text="Record zero reading" Rule="OnClickSetZeroReadingForRemovableAsset" /></label>
<wx:TextTemplate ID="ttEstimateReading" runat="server" Text="Estimate the reading" Rule="OnClickEstimateReading" />
<label>Estimated <wx:CheckBox ID="chkRemovableAssetEstimated" runat="server" Bind="RemovableMeterReading.IsEstimate" /></label>
<label>Ready to bill <wx:CheckBox ID="chkRemovableAssetReadyToBill" runat="server" Bind="RemovableMeterReading.IsReadyToBill" /></label>
<label>Reader code <wx:EditBox ID="ebRemovableAssetReaderCode" runat="server" Bind="RemovableMeterReading.ReaderCode" /></label>
<wx:Button ID="btnRemovableReaderCode" runat="server" Text="..." Rule="OnOpenMeterReaderCode" />
<label>Reason <wx:EditBox ID="ebRemovableAssetReason" runat="server" Bind="RemovableMeterReading.Reason" /></label>
<label>Field notes <wx:EditBox ID="ebRemovableAssetFieldNotes" runat="server" Bind="RemovableMeterReading.FieldNotes" /></label>
