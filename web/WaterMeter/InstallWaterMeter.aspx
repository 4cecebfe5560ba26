<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Install Meter</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupArea ID="gaAssetInformation" runat="server" GroupingText="Meter">
  <label>Meter ID <wx:EditBox ID="ebAssetId" runat="server" Bind="Asset.ID" Required="true" ChangeRule="OnTextChangeInstallableAssetId" /></label>
  <wx:Button ID="btnInstallableAssetPopup" runat="server" Text="..." Rule="OnClickInstallableAssetPopUp" />
  <wx:TextTemplate ID="lblCreateMeter" runat="server" Text="Create meter" Rule="OnOpenCreateMeter" />
  <label>Installed <wx:EditBox ID="ebInstalledDate" runat="server" Bind="WaterMeter.InstalledDate" Required="true" /></label>
  <label>Service status <wx:EditBox ID="ebServiceStatus" runat="server" Bind="WaterMeter.ServiceStatus" /></label>
</wx:GroupArea>
<wx:GroupArea ID="gaLocation" runat="server" GroupingText="Location">
  <label><wx:Label ID="lblAddress" runat="server" Text="Address" /> <wxp:AddressControl ID="AddressControl" runat="server" /></label>
  <label>Address key <wx:EditBox ID="ebAddressKey" runat="server" Bind="WaterMeter.Address" ReadOnly="true" /></label>
  <label>Position <wx:EditBox ID="ebPosition" runat="server" Bind="WaterMeter.Position" /></label>
</wx:GroupArea>
<wx:GroupArea ID="gaUsageReading" runat="server" GroupingText="Reading">
  <wx:UserControlContainer ID="uccUsageReading" runat="server" />
</wx:GroupArea>
<wx:GroupArea ID="gaRegisters" runat="server" GroupingText="Registers">
  <wx:UserControlContainer ID="uccRegisters" runat="server" />
</wx:GroupArea>
<wx:GroupArea ID="gaComponents" runat="server" GroupingText="Components">
  <label>Meter component <wx:AssetControl ID="ACMeterComp" runat="server" Bind="MeterReading.WaterMeter.MeterComponent.AssetKey" AssetType="119" /></label>
  <wx:Grid ID="gComponents" runat="server">
    <wx:GridColumn ID="gcID" runat="server" HeaderText="Component ID" />
    <wx:GridColumn ID="gcDesc" runat="server" HeaderText="Description" />
  </wx:Grid>
  <wx:Button ID="btnRefreshComponents" runat="server" Text="Refresh" Rule="RefreshChildComponents" />
</wx:GroupArea>
<wx:NavigationBar ID="nbInstallMeter" runat="server">
  <wx:Button ID="btnAddressInfo" runat="server" Text="Address" Rule="OnClickAddressInfoviewer" />
  <wx:Button ID="btnMeterInfo" runat="server" Text="Meter" Rule="OnOpenMeterInfoViewer" />
  <wx:Button ID="btnSave" runat="server" Text="Save" Rule="OnClickSave" />
  <wx:Button ID="btnClear" runat="server" Text="Clear" Rule="OnClickClear" />
  <wx:Button ID="btnClose" runat="server" Text="Close" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
