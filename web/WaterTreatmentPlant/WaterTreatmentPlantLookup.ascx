<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WaterTreatmentPlantLookup" %>
<h1>Water Treatment Plant Lookup</h1>
<wx:TabPane ID="gdSearchTabPane" runat="server">
  <wx:TabPage ID="Search" runat="server" Title="Search">
    <wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Treatment Plant">
      <label>Plant ID <wx:EditBox ID="EBPlantID" runat="server" Bind="WaterTreatmentPlant.ID" /></label>
      <label>Description <wx:EditBox ID="EBDescription" runat="server" Bind="WaterTreatmentPlant.Description" /></label>
      <label>Plant type <wx:EditBox ID="EBPlantType" runat="server" Bind="WaterTreatmentPlant.UnitType" /></label>
      <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterTreatmentPlant.ServiceStatus" /></label>
      <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterTreatmentPlant.Area" /></label>
      <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterTreatmentPlant.SubArea" /></label>
      <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterTreatmentPlant.District" /></label>
      <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterTreatmentPlant.Location" /></label>
      <label>Map number <wx:EditBox ID="EBMapNo" runat="server" Bind="WaterTreatmentPlant.MapNumber" /></label>
    </wx:GroupBox>
    <wx:NavigationBar ID="NavigationBar1" runat="server">
      <wx:Button ID="btnSearch" runat="server" Text="Search" Rule="PerformSearch" />
    </wx:NavigationBar>
  </wx:TabPage>
  <wx:TabPage ID="List" runat="server" Title="List">
    <wx:Grid ID="gdSearch" runat="server" SelectRule="OpenAsset">
      <wx:GridColumn ID="gcID" runat="server" HeaderText="Plant ID" Field="ID" />
      <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Field="Description" />
      <wx:GridColumn ID="gcUnitType" runat="server" HeaderText="Plant type" Field="UnitType" />
      <wx:GridColumn ID="gcArea" runat="server" HeaderText="Area" Field="Area" />
      <wx:GridColumn ID="gcLocation" runat="server" HeaderText="Location" Field="Location" />
    </wx:Grid>
  </wx:TabPage>
</wx:TabPane>
