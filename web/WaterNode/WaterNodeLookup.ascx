<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WaterNodeLookup" %>
<h1>Water Node Lookup</h1>
<wx:TabPane ID="gdSearchTabPane" runat="server">
  <wx:TabPage ID="Search" runat="server" Title="Search">
    <wx:GroupBox ID="GBWaterNodeLookup" runat="server" GroupingText="Water Node">
      <label>Node ID <wx:EditBox ID="EBNodeID" runat="server" Bind="WaterNode.ID" /></label>
      <label>Description <wx:EditBox ID="ebDescription" runat="server" Bind="WaterNode.Description" /></label>
      <label>Node type <wx:EditBox ID="EBNodeType" runat="server" Bind="WaterNode.UnitType" /></label>
      <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterNode.ServiceStatus" /></label>
      <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterNode.Area" /></label>
      <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterNode.SubArea" /></label>
      <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterNode.District" /></label>
      <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterNode.Location" /></label>
      <label>Map number <wx:EditBox ID="EBMapNo" runat="server" Bind="WaterNode.MapNumber" /></label>
    </wx:GroupBox>
    <wx:NavigationBar ID="NavigationBar1" runat="server">
      <wx:Button ID="btnSearch" runat="server" Text="Search" Rule="PerformSearch" />
    </wx:NavigationBar>
  </wx:TabPage>
  <wx:TabPage ID="List" runat="server" Title="List">
    <wx:Grid ID="gdSearch" runat="server" SelectRule="OpenAsset">
      <wx:GridColumn ID="gcID" runat="server" HeaderText="Node ID" Field="ID" />
      <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Field="Description" />
      <wx:GridColumn ID="gcUnitType" runat="server" HeaderText="Node type" Field="UnitType" />
      <wx:GridColumn ID="gcArea" runat="server" HeaderText="Area" Field="Area" />
      <wx:GridColumn ID="gcLocation" runat="server" HeaderText="Location" Field="Location" />
    </wx:Grid>
  </wx:TabPage>
</wx:TabPane>
