<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WaterHydrantLookup" %>
<h1>Water Hydrant Lookup</h1>
<wx:TabPane ID="gdSearchTabPane" runat="server">
  <wx:TabPage ID="Search" runat="server" Title="Search">
    <wx:GroupBox ID="GBWaterHydrantLookup" runat="server" GroupingText="Water Hydrant">
      <label>Hydrant ID <wx:EditBox ID="EBHydrantID" runat="server" Bind="WaterHydrant.ID" /></label>
      <label>Description <wx:EditBox ID="ebDescription" runat="server" Bind="WaterHydrant.Description" /></label>
      <label>Hydrant type <wx:EditBox ID="EBHydrantType" runat="server" Bind="WaterHydrant.UnitType" /></label>
      <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterHydrant.ServiceStatus" /></label>
      <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterHydrant.Area" /></label>
      <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterHydrant.SubArea" /></label>
      <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterHydrant.District" /></label>
      <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterHydrant.Location" /></label>
      <label>Map number <wx:EditBox ID="EBMapNo" runat="server" Bind="WaterHydrant.MapNumber" /></label>
    </wx:GroupBox>
    <wx:NavigationBar ID="NavigationBar1" runat="server">
      <wx:Button ID="btnSearch" runat="server" Text="Search" Rule="PerformSearch" />
    </wx:NavigationBar>
  </wx:TabPage>
  <wx:TabPage ID="List" runat="server" Title="List">
    <wx:Grid ID="gdSearch" runat="server" SelectRule="OpenAsset">
      <wx:GridColumn ID="gcID" runat="server" HeaderText="Hydrant ID" Field="ID" />
      <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Field="Description" />
      <wx:GridColumn ID="gcUnitType" runat="server" HeaderText="Hydrant type" Field="UnitType" />
      <wx:GridColumn ID="gcArea" runat="server" HeaderText="Area" Field="Area" />
    </wx:Grid>
  </wx:TabPage>
</wx:TabPane>
