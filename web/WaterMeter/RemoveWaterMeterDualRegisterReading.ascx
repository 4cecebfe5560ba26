<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.RemoveWaterMeterDualRegisterReading" %>
<label>Low reading <wx:EditBox ID="ebReading" runat="server" Bind="MeterReading.Reading" /></label>
<label><wx:CheckBox ID="chkZeroReading" runat="server" /> <wx:TextTemplate ID="lblRecordZeroReading" runat="server" Text="Record zero low reading" Rule="OnClickSetZeroReading" /></label>
<wx:TextTemplate ID="ttUsageReading" runat="server" Text="Estimate the low reading" Rule="OnClickEstimateReading" />
<label>High reading <wx:EditBox ID="ebHighReading" runat="server" Bind="MeterReading.HighReading" /></label>
<label><wx:CheckBox ID="chkZeroHighReading" runat="server" /> <wx:TextTemplate ID="lblRecordZeroHighReading" runat="server" Text="Record zero high reading" Rule="OnClickSetZeroReading" /></label>
<wx:TextTemplate ID="ttHighUsageReading" runat="server" Text="Estimate the high reading" Rule="OnClickEstimateHighReading" />
<label>Estimated <wx:CheckBox ID="chkEstimated" runat="server" Bind="MeterReading.IsEstimate" /></label>
<label>Ready to bill <wx:CheckBox ID="chkReadyToBill" runat="server" Bind="MeterReading.IsReadyToBill" /></label>
<label>Source <wx:EditBox ID="ebReadingSource" runat="server" Bind="MeterReading.Source" /></label>
<label>Reason <wx:EditBox ID="ebReason" runat="server" Bind="MeterReading.Reason" /></label>
<label>Read by <wx:EditBox ID="ebReadBy" runat="server" Bind="MeterReading.ReadBy" /></label>
<label>Reader code <wx:EditBox ID="ebReaderCode" runat="server" Bind="MeterReading.ReaderCode" /></label>
<wx:Button ID="btnReaderCode" runat="server" Text="..." Rule="OnOpenMeterReaderCode" />
<label>Field notes <wx:EditBox ID="ebFieldNotes" runat="server" Bind="MeterReading.FieldNotes" /></label>
