<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WaterMeterLookup" %>
<h1>Water Meter Lookup</h1>
<wx:TabPane ID="gdSearchTabPane" runat="server">
  <wx:TabPage ID="Search" runat="server" Title="Search">
    <wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Meter">
      <label>Meter ID <wx:EditBox ID="EBMeterID" runat="server" Bind="WaterMeter.ID" /></label>
      <label>Description <wx:EditBox ID="ebDescription" runat="server" Bind="WaterMeter.UnitDesc" /></label>
      <label>Meter type <wx:EditBox ID="EBMeterType" runat="server" Bind="WaterMeter.UnitType" /></label>
      <wx:Button ID="btnMeterType" runat="server" Text="..." Rule="OnMeterTypePopup" />
      <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterMeter.ServiceStatus" /></label>
      <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterMeter.Area" /></label>
      <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterMeter.SubArea" /></label>
      <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterMeter.District" /></label>
      <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterMeter.Location" /></label>
      <label>Map number <wx:EditBox ID="EBMapNo" runat="server" Bind="WaterMeter.MapNumber" /></label>
    </wx:GroupBox>
    <wx:NavigationBar ID="NavigationBar1" runat="server">
      <wx:Button ID="btnSearch" runat="server" Text="Search" Rule="PerformSearch" />
    </wx:NavigationBar>
  </wx:TabPage>
  <wx:TabPage ID="List" runat="server" Title="List">
    <wx:Grid ID="gdSearch" runat="server" SelectRule="OpenAsset">
      <wx:GridColumn ID="gcID" runat="server" HeaderText="Meter ID" Field="ID" />
      <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Field="UnitDesc" />
      <wx:GridColumn ID="gcUnitType" runat="server" HeaderText="Meter type" Field="UnitType" />
      <wx:GridColumn ID="gcArea" runat="server" HeaderText="Area" Field="Area" />
      <wx:GridColumn ID="gridRoute" runat="server" HeaderText="Route" Field="ModelNumber" />
    </wx:Grid>
  </wx:TabPage>
</wx:TabPane>
