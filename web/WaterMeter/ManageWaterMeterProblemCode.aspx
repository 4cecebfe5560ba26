<%@ Page Language="C#" Inherits="Welririx.AssetManagement.Water.ManageWaterMeterProblemCode" %>
<html>
<head runat="server"><title>Water Meter Problem Code</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupArea ID="gaMeterProblemCode" runat="server" GroupingText="Water Meter Problem Code">
  <label>Code <wx:EditBox ID="ebCode" runat="server" Bind="MeterProblemCode.Code" Required="true" /></label>
  <label>Description <wx:EditBox ID="ebDescription" runat="server" Bind="MeterProblemCode.Description" Required="true" /></label>
  <label>Effective date <wx:EditBox ID="ebEffectiveDate" runat="server" Bind="MeterProblemCode.EffectiveDate" /></label>
  <label>Expire date <wx:EditBox ID="ebExpireDate" runat="server" Bind="MeterProblemCode.ExpireDate" /></label>
  <label>Exception <wx:CheckBox ID="chkException" runat="server" Bind="MeterProblemCode.IsException" ChangeRule="OnCheckException" /></label>
  <wx:Label ID="lblServiceRequest" runat="server" Text="An exception raises the service request or work order below (with the licence for them)." />
  <label>Request type <wx:EditBox ID="ebRequestType" runat="server" Bind="MeterProblemCode.RequestType" Enabled="false" /></label>
  <wx:Button ID="btnRequestType" runat="server" Text="..." Rule="OnRequestTypeClick" Enabled="false" />
  <label>Work order activity <wx:EditBox ID="ebWorkOrder" runat="server" Bind="MeterProblemCode.WOActivity" Enabled="false" /></label>
  <wx:Button ID="btnWorkOrder" runat="server" Text="..." Rule="OnWorkOrderActivityClick" Enabled="false" />
  <label>Standard work order <wx:EditBox ID="ebStandardWorkOrder" runat="server" Bind="MeterProblemCode.StandardWorkOrder" Enabled="false" /></label>
  <wx:Button ID="btnStandardWorkOrder" runat="server" Text="..." Rule="OnStandardWorkOrderPopup" Enabled="false" />
</wx:GroupArea>
<wx:NavigationBar ID="nbMeterProblemCode" runat="server">
  <wx:Button ID="btnSave" runat="server" Text="Save" Rule="OnSaveMeterProblemCode" />
  <wx:Button ID="btnClose" runat="server" Text="Close" Rule="OnCloseWindow" />
</wx:NavigationBar>
</form>
</body>
</html>
