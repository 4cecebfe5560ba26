<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WaterValveLookup" %>
<h1>Water Valve Lookup</h1>
<wx:TabPane ID="gdSearchTabPane" runat="server">
  <wx:TabPage ID="Search" runat="server" Title="Search">
    <wx:GroupBox ID="GBWaterValveLookup" runat="server" GroupingText="Water Valve">
      <label>Valve ID <wx:EditBox ID="EBValveID" runat="server" Bind="WaterValve.ID" /></label>
      <label>Description <wx:EditBox ID="ebDescription" runat="server" Bind="WaterValve.Description" /></label>
      <label>Valve type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterValve.UnitType" /></label>
      <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterValve.ServiceStatus" /></label>
      <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterValve.Area" /></label>
      <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterValve.SubArea" /></label>
      <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterValve.District" /></label>
      <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterValve.Location" /></label>
      <label>Map number <wx:EditBox ID="EBMapNumber" runat="server" Bind="WaterValve.MapNumber" /></label>
    </wx:GroupBox>
    <wx:NavigationBar ID="NavigationBar1" runat="server">
      <wx:Button ID="btnSearch" runat="server" Text="Search" Rule="PerformSearch" />
    </wx:NavigationBar>
  </wx:TabPage>
  <wx:TabPage ID="List" runat="server" Title="List">
    <wx:Grid ID="gdSearch" runat="server" SelectRule="OpenAsset">
      <wx:GridColumn ID="gcID" runat="server" HeaderText="Valve ID" Field="ID" />
      <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Field="Description" />
      <wx:GridColumn ID="gcUnitType" runat="server" HeaderText="Valve type" Field="UnitType" />
      <wx:GridColumn ID="gcArea" runat="server" HeaderText="Area" Field="Area" />
      <wx:GridColumn ID="gcLocation" runat="server" HeaderText="Location" Field="Location" />
    </wx:Grid>
  </wx:TabPage>
</wx:TabPane>
