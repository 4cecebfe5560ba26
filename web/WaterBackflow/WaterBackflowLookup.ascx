<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WaterBackflowLookup" %>
<h1>Water Backflow Preventer Lookup</h1>
<wx:TabPane ID="gdSearchTabPane" runat="server">
  <wx:TabPage ID="Search" runat="server" Title="Search">
    <wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Backflow Preventer">
      <label>Backflow ID <wx:EditBox ID="EBBackflowID" runat="server" Bind="WaterBackflowPreventer.ID" /></label>
      <label>Description <wx:EditBox ID="ebDescription" runat="server" Bind="WaterBackflowPreventer.Description" /></label>
      <label>Backflow type <wx:EditBox ID="EBBackflowType" runat="server" Bind="WaterBackflowPreventer.UnitType" /></label>
      <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterBackflowPreventer.ServiceStatus" /></label>
      <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterBackflowPreventer.Area" /></label>
      <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterBackflowPreventer.SubArea" /></label>
      <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterBackflowPreventer.District" /></label>
      <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterBackflowPreventer.Location" /></label>
      <label>Map number <wx:EditBox ID="EBMapNo" runat="server" Bind="WaterBackflowPreventer.MapNumber" /></label>
    </wx:GroupBox>
    <wx:NavigationBar ID="NavigationBar1" runat="server">
      <wx:Button ID="btnSearch" runat="server" Text="Search" Rule="PerformSearch" />
    </wx:NavigationBar>
  </wx:TabPage>
  <wx:TabPage ID="List" runat="server" Title="List">
    <wx:Grid ID="gdSearch" runat="server" SelectRule="OpenAsset">
      <wx:GridColumn ID="gcID" runat="server" HeaderText="Backflow ID" Field="ID" />
      <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Field="Description" />
      <wx:GridColumn ID="gcUnitType" runat="server" HeaderText="Backflow type" Field="UnitType" />
      <wx:GridColumn ID="gcArea" runat="server" HeaderText="Area" Field="Area" />
      <wx:GridColumn ID="gcLocation" runat="server" HeaderText="Location" Field="Location" />
    </wx:Grid>
  </wx:TabPage>
</wx:TabPane>
