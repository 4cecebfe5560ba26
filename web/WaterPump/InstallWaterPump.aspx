<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Install Pump</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupArea ID="gaContainer" runat="server">
<wx:GroupArea ID="gaAssetInformation" runat="server" GroupingText="Pump">
  <label>Pump ID <wx:EditBox ID="ebAssetId" runat="server" Bind="Asset.ID" Required="true" ChangeRule="OnTextChangeInstallableAssetId" /></label>
  <wx:Button ID="btnInstallableAssetPopup" runat="server" Text="..." Rule="OnClickInstallableAssetPopUp" />
  <label>Installed <wx:EditBox ID="ebInstalledDate" runat="server" Bind="WaterPump.InstalledDate" Required="true" /></label>
  <label>Service status <wx:EditBox ID="ebServiceStatus" runat="server" Bind="WaterPump.ServiceStatus" /></label>
</wx:GroupArea>
<wx:GroupArea ID="GroupArea1" runat="server" GroupingText="Location">
  <label><wx:Label ID="lblAddress" runat="server" Text="Address" /> <wxp:AddressControl ID="AddressControl" runat="server" /></label>
  <label>Address key <wx:EditBox ID="ebAddressKey" runat="server" Bind="WaterPump.Address" ReadOnly="true" /></label>
  <label>Position <wx:EditBox ID="ebPosition" runat="server" Bind="WaterPump.Position" /></label>
</wx:GroupArea>
<wx:GroupArea ID="gaUsageReading" runat="server" GroupingText="Usage">
  <label>Reading <wx:EditBox ID="ebReading" runat="server" Bind="WaterPump.TotalUsage" /></label>
  <label><wx:CheckBox ID="chkZeroReading" runat="server" /> <wx:TextTemplate ID="ttRecordZeroReading" runat="server" Text="Record zero reading" Rule="OnClickSetZeroReading" /></label>
</wx:GroupArea>
</wx:GroupArea>
<wx:NavigationBar ID="nbInstallPump" runat="server">
  <wx:Button ID="btnAddressInfo" runat="server" Text="Address" Rule="OnClickAddressInfoviewer" />
  <wx:Button ID="btnSave" runat="server" Text="Save" Rule="OnClickSave" />
  <wx:Button ID="btnClear" runat="server" Text="Clear" Rule="OnClickClear" />
  <wx:Button ID="btnClose" runat="server" Text="Close" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
