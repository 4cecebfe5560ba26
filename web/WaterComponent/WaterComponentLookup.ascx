<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WaterComponentLookup" %>
<h1>Water Meter Component Lookup</h1>
<wx:TabPane ID="gdSearchTabPane" runat="server">
  <wx:TabPage ID="Search" runat="server" Title="Search">
    <wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Meter Component">
      <label>Component ID <wx:EditBox ID="EBComponentID" runat="server" Bind="WaterMeterComponent.ID" /></label>
      <label>Description <wx:EditBox ID="ebDescription" runat="server" Bind="WaterMeterComponent.UnitDesc" /></label>
      <label>Component type <wx:EditBox ID="EBComponentType" runat="server" Bind="WaterMeterComponent.UnitType" /></label>
      <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterMeterComponent.ServiceStatus" /></label>
      <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterMeterComponent.Area" /></label>
      <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterMeterComponent.District" /></label>
    </wx:GroupBox>
    <wx:NavigationBar ID="NavigationBar1" runat="server">
      <wx:Button ID="btnSearch" runat="server" Text="Search" Rule="PerformSearch" />
    </wx:NavigationBar>
  </wx:TabPage>
  <wx:TabPage ID="List" runat="server" Title="List">
    <wx:Grid ID="gdSearch" runat="server" SelectRule="OpenAsset">
      <wx:GridColumn ID="gcID" runat="server" HeaderText="Component ID" Field="ID" />
      <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Field="UnitDesc" />
      <wx:GridColumn ID="gcUnitType" runat="server" HeaderText="Component type" Field="UnitType" />
      <wx:GridColumn ID="gcArea" runat="server" HeaderText="Area" Field="Area" />
    </wx:Grid>
  </wx:TabPage>
</wx:TabPane>
