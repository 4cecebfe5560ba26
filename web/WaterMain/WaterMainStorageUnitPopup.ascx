<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WaterMainStorageUnitPopup" %>
<h1>Storage Units</h1>
<wx:GroupBox ID="GBWaterStorageUnitLookup" runat="server" GroupingText="Water Storage Unit">
  <label>Storage unit ID <wx:EditBox ID="EBStorageUnitID" runat="server" Bind="WaterStorageUnit.ID" /></label>
  <label>Description <wx:EditBox ID="ebDescription" runat="server" Bind="WaterStorageUnit.Description" /></label>
  <label>Storage type <wx:EditBox ID="EBStorageType" runat="server" Bind="WaterStorageUnit.UnitType" /></label>
  <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterStorageUnit.ServiceStatus" /></label>
  <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterStorageUnit.Area" /></label>
  <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterStorageUnit.SubArea" /></label>
  <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterStorageUnit.District" /></label>
  <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterStorageUnit.Location" /></label>
  <label>Map number <wx:EditBox ID="EBMapNo" runat="server" Bind="WaterStorageUnit.MapNumber" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnSearch" runat="server" Text="Search" Rule="PerformSearch" />
  <wx:Button ID="btnSelect" runat="server" Text="Select" Rule="Rule_SelectInGrid" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="Rule_CancelSearch" />
</wx:NavigationBar>
<wx:Grid ID="gdSearch" runat="server" Selectable="true">
  <wx:GridColumn ID="gcAssetKey" runat="server" HeaderText="Key" Bind="WaterStorageUnit.AssetKey" />
  <wx:GridColumn ID="gcID" runat="server" HeaderText="Storage unit ID" Bind="WaterStorageUnit.ID" />
  <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Bind="WaterStorageUnit.Description" />
</wx:Grid>
