<%@ Page Language="C#" Inherits="Welririx.AssetManagement.Water.InstallWaterValve" %>
<html>
<head runat="server"><title>Install Valve</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupArea ID="gaContainer" runat="server">
<wx:GroupArea ID="gaAssetInformation" runat="server" GroupingText="Valve">
  <label>Valve ID <wx:EditBox ID="ebAssetId" runat="server" Bind="Asset.ID" Required="true" ChangeRule="OnTextChangeInstallableAssetId" /></label>
  <wx:Button ID="btnInstallableAssetPopup" runat="server" Text="..." Rule="OnClickInstallableAssetPopUp" />
  <label>Installed <wx:EditBox ID="ebInstalledDate" runat="server" Bind="WaterValve.InstalledDate" Required="true" /></label>
  <label>Service status <wx:EditBox ID="ebServiceStatus" runat="server" Bind="WaterValve.ServiceStatus" /></label>
</wx:GroupArea>
<wx:GroupArea ID="GroupArea1" runat="server" GroupingText="Location">
  <label><wx:Label ID="lblAddress" runat="server" Text="Address" /> <wxp:AddressControl ID="AddressControl" runat="server" /></label>
  <label>Address key <wx:EditBox ID="ebAddressKey" runat="server" Bind="WaterValve.Address" ReadOnly="true" /></label>
  <label>Position <wx:EditBox ID="ebPosition" runat="server" Bind="WaterValve.Position" /></label>
</wx:GroupArea>
<wx:GroupArea ID="gaUsageReading" runat="server" GroupingText="Usage">
  <label>Reading <wx:EditBox ID="ebReading" runat="server" Bind="WaterValve.TotalUsage" /></label>
  <label><wx:CheckBox ID="chkZeroReading" runat="server" /> <wx:TextTemplate ID="ttRecordZeroReading" runat="server" Text="Record zero reading" Rule="OnClickSetZeroReading" /></label>
</wx:GroupArea>
</wx:GroupArea>
<wx:NavigationBar ID="nbInstallValve" runat="server">
  <wx:Button ID="btnAddressInfo" runat="server" Text="Address" Rule="OnClickAddressInfoviewer" />
  <wx:Button ID="btnSave" runat="server" Text="Save" Rule="OnClickSave" />
  <wx:Button ID="btnClear" runat="server" Text="Clear" Rule="OnClickClear" />
  <wx:Button ID="btnClose" runat="server" Text="Close" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
