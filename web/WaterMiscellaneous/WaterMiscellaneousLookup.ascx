<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WaterMiscellaneousLookup" %>
<h1>Water Miscellaneous Lookup</h1>
<wx:TabPane ID="gdSearchTabPane" runat="server">
  <wx:TabPage ID="Search" runat="server" Title="Search">
    <wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Miscellaneous">
      <label>Miscellaneous ID <wx:EditBox ID="EBMiscID" runat="server" Bind="WaterMiscellaneous.ID" /></label>
      <label>Description <wx:EditBox ID="ebDescription" runat="server" Bind="WaterMiscellaneous.Description" /></label>
      <label>Type <wx:EditBox ID="EBMiscType" runat="server" Bind="WaterMiscellaneous.UnitType" /></label>
      <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterMiscellaneous.ServiceStatus" /></label>
      <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterMiscellaneous.Area" /></label>
      <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterMiscellaneous.SubArea" /></label>
      <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterMiscellaneous.District" /></label>
      <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterMiscellaneous.Location" /></label>
      <label>Map number <wx:EditBox ID="EBMapNo" runat="server" Bind="WaterMiscellaneous.MapNumber" /></label>
    </wx:GroupBox>
    <wx:NavigationBar ID="NavigationBar1" runat="server">
      <wx:Button ID="btnSearch" runat="server" Text="Search" Rule="PerformSearch" />
    </wx:NavigationBar>
  </wx:TabPage>
  <wx:TabPage ID="List" runat="server" Title="List">
    <wx:Grid ID="gdSearch" runat="server" SelectRule="OpenAsset">
      <wx:GridColumn ID="gcID" runat="server" HeaderText="Miscellaneous ID" Field="ID" />
      <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Field="Description" />
      <wx:GridColumn ID="gcUnitType" runat="server" HeaderText="Type" Field="UnitType" />
      <wx:GridColumn ID="gcArea" runat="server" HeaderText="Area" Field="Area" />
      <wx:GridColumn ID="gcLocation" runat="server" HeaderText="Location" Field="Location" />
    </wx:Grid>
  </wx:TabPage>
</wx:TabPane>
