<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WaterPumpLookup" %>
<h1>Water Pump Lookup</h1>
<wx:TabPane ID="gdSearchTabPane" runat="server">
  <wx:TabPage ID="Search" runat="server" Title="Search">
    <wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Pump">
      <label>Pump ID <wx:EditBox ID="EBPumpID" runat="server" Bind="WaterPump.ID" /></label>
      <label>Description <wx:EditBox ID="ebDescription" runat="server" Bind="WaterPump.Description" /></label>
      <label>Pump type <wx:EditBox ID="EBPumpType" runat="server" Bind="WaterPump.UnitType" /></label>
      <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterPump.ServiceStatus" /></label>
      <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterPump.Area" /></label>
      <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterPump.SubArea" /></label>
      <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterPump.District" /></label>
      <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterPump.Location" /></label>
      <label>Map number <wx:EditBox ID="EBMapNo" runat="server" Bind="WaterPump.MapNumber" /></label>
    </wx:GroupBox>
    <wx:NavigationBar ID="NavigationBar1" runat="server">
      <wx:Button ID="btnSearch" runat="server" Text="Search" Rule="PerformSearch" />
    </wx:NavigationBar>
  </wx:TabPage>
  <wx:TabPage ID="List" runat="server" Title="List">
    <wx:Grid ID="gdSearch" runat="server" SelectRule="OpenAsset">
      <wx:GridColumn ID="gcID" runat="server" HeaderText="Pump ID" Field="ID" />
      <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Field="Description" />
      <wx:GridColumn ID="gcUnitType" runat="server" HeaderText="Pump type" Field="UnitType" />
      <wx:GridColumn ID="gcArea" runat="server" HeaderText="Area" Field="Area" />
      <wx:GridColumn ID="gcLocation" runat="server" HeaderText="Location" Field="Location" />
    </wx:Grid>
  </wx:TabPage>
</wx:TabPane>
