<%@ Page Language="C#" Inherits="Welririx.AssetManagement.Water.ManageWaterMeterReaderCode" %>
<html>
<head runat="server"><title>Water Meter Reader Code</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupArea ID="gaMeterReaderCode" runat="server" GroupingText="Water Meter Reader Code">
  <label>Code <wx:EditBox ID="ebCode" runat="server" Bind="MeterReaderCode.Code" Required="true" /></label>
  <label>Description <wx:EditBox ID="ebDescription" runat="server" Bind="MeterReaderCode.Description" Required="true" /></label>
  <label>Effective date <wx:EditBox ID="ebEffectiveDate" runat="server" Bind="MeterReaderCode.EffectiveDate" /></label>
  <label>Expire date <wx:EditBox ID="ebExpireDate" runat="server" Bind="MeterReaderCode.ExpireDate" /></label>
  <label><wx:Label ID="lblText" runat="server" Text="Text colour" /> <wx:ColorSelector ID="clsTextColor" runat="server" Bind="MeterReaderCode.TextColor" /></label>
  <label><wx:Label ID="lblBackGroundColor" runat="server" Text="Background colour" /> <wx:ColorSelector ID="clsBackGroundColor" runat="server" Bind="MeterReaderCode.BackgroundColor" /></label>
  <label>Reading is an estimate <wx:CheckBox ID="chkAssetEstimated" runat="server" Bind="MeterReaderCode.IsEstimated" /></label>
  <label>Ready to bill <wx:CheckBox ID="chkAssetReadyToBill" runat="server" Bind="MeterReaderCode.IsReadyToBill" ChangeRule="OnCheckReadyToBill" /></label>
  <label>After hours <wx:EditBox ID="ebAfterHours" runat="server" Bind="MeterReaderCode.ReadyToBillAfterHours" Enabled="false" /></label>
  <label>Exception <wx:CheckBox ID="chkException" runat="server" Bind="MeterReaderCode.IsException" ChangeRule="OnCheckException" /></label>
  <wx:Label ID="lblServiceRequest" runat="server" Text="An exception raises the service request or work order below (with the licence for them)." />
  <label>Request type <wx:EditBox ID="ebRequestType" runat="server" Bind="MeterReaderCode.RequestType" Enabled="false" /></label>
  <label>Work order activity <wx:EditBox ID="ebWorkOrder" runat="server" Bind="MeterReaderCode.WOActivity" Enabled="false" /></label>
  <label>Standard work order <wx:EditBox ID="ebStandardWorkOrder" runat="server" Bind="MeterReaderCode.StandardWorkOrder" Enabled="false" /></label>
</wx:GroupArea>
<wx:NavigationBar ID="nbMeterReaderCode" runat="server">
  <wx:Button ID="btnSave" runat="server" Text="Save" Rule="OnSaveMeterReaderCode" />
  <wx:Button ID="btnClose" runat="server" Text="Close" Rule="OnCloseWindow" />
</wx:NavigationBar>
</form>
</body>
</html>
