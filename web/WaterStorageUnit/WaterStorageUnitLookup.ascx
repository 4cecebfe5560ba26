<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WaterStorageUnitLookup" %>
<h1>Water Storage Unit Lookup</h1>
<wx:TabPane ID="gdSearchTabPane" runat="server">
  <wx:TabPage ID="Search" runat="server" Title="Search">
    <wx:GroupBox ID="GBWaterStorageUnitLookup" runat="server" GroupingText="Water Storage Unit">
      <label>Storage unit ID <wx:EditBox ID="EBStorageUnitID" runat="server" Bind="WaterStorageUnit.ID" /></label>
      <label>Description <wx:EditBox ID="ebDescription" runat="server" Bind="WaterStorageUnit.Description" /></label>
      <label>Storage unit type <wx:EditBox ID="EBStorageUnitType" runat="server" Bind="WaterStorageUnit.UnitType" /></label>
      <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterStorageUnit.ServiceStatus" /></label>
      <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterStorageUnit.Area" /></label>
      <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterStorageUnit.SubArea" /></label>
      <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterStorageUnit.District" /></label>
      <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterStorageUnit.Location" /></label>
      <label>Map number <wx:EditBox ID="EBMapNo" runat="server" Bind="WaterStorageUnit.MapNumber" /></label>
    </wx:GroupBox>
    <wx:NavigationBar ID="NavigationBar1" runat="server">
      <wx:Button ID="btnSearch" runat="server" Text="Search" Rule="PerformSearch" />
    </wx:NavigationBar>
  </wx:TabPage>
  <wx:TabPage ID="List" runat="server" Title="List">
    <wx:Grid ID="gdSearch" runat="server" SelectRule="OpenAsset">
      <wx:GridColumn ID="gcID" runat="server" HeaderText="Storage unit ID" Field="ID" />
      <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Field="Description" />
      <wx:GridColumn ID="gcUnitType" runat="server" HeaderText="Storage unit type" Field="UnitType" />
      <wx:GridColumn ID="gcArea" runat="server" HeaderText="Area" Field="Area" />
      <wx:GridColumn ID="gcLocation" runat="server" HeaderText="Location" Field="Location" />
    </wx:Grid>
  </wx:TabPage>
</wx:TabPane>
