<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WaterPumpStationLookup" %>
<h1>Water Pump Station Lookup</h1>
<wx:TabPane ID="gdSearchTabPane" runat="server">
  <wx:TabPage ID="Search" runat="server" Title="Search">
    <wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Pump Station">
      <label>Pump station ID <wx:EditBox ID="EBPumpStationID" runat="server" Bind="WaterPumpStation.ID" /></label>
      <label>Description <wx:EditBox ID="EBDescription" runat="server" Bind="WaterPumpStation.Description" /></label>
      <label>Station type <wx:EditBox ID="EBPumpStationType" runat="server" Bind="WaterPumpStation.UnitType" /></label>
      <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterPumpStation.ServiceStatus" /></label>
      <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterPumpStation.Area" /></label>
      <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterPumpStation.SubArea" /></label>
      <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterPumpStation.District" /></label>
      <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterPumpStation.Location" /></label>
      <label>Map number <wx:EditBox ID="EBMapNo" runat="server" Bind="WaterPumpStation.MapNumber" /></label>
    </wx:GroupBox>
    <wx:NavigationBar ID="NavigationBar1" runat="server">
      <wx:Button ID="btnSearch" runat="server" Text="Search" Rule="PerformSearch" />
    </wx:NavigationBar>
  </wx:TabPage>
  <wx:TabPage ID="List" runat="server" Title="List">
    <wx:Grid ID="gdSearch" runat="server" SelectRule="OpenAsset">
      <wx:GridColumn ID="gcID" runat="server" HeaderText="Pump station ID" Field="ID" />
      <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Field="Description" />
      <wx:GridColumn ID="gcUnitType" runat="server" HeaderText="Station type" Field="UnitType" />
      <wx:GridColumn ID="gcArea" runat="server" HeaderText="Area" Field="Area" />
      <wx:GridColumn ID="gcLocation" runat="server" HeaderText="Location" Field="Location" />
    </wx:Grid>
  </wx:TabPage>
</wx:TabPane>
