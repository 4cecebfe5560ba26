<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.AffectedWaterMainsPopup" %>
<h1>Affected Water Mains</h1>
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Main">
      <label>From <wx:AssetControl ID="ACMainFrom" runat="server" Bind="WaterMain.UnitIDAsset" TypeBind="WaterMain.UnitIDType" /></label>
      <label>To <wx:AssetControl ID="ACMainTo" runat="server" Bind="WaterMain.UnitID2Asset" TypeBind="WaterMain.UnitID2Type" /></label>
      <label>Parallel line number <wx:EditBox ID="EBParLineNo" runat="server" Bind="WaterMain.ParallelLineNumber" /></label>
      <label>Description <wx:EditBox ID="ebDescription" runat="server" Bind="WaterMain.UnitDesc" /></label>
      <label>Main type <wx:EditBox ID="EBMainType" runat="server" Bind="WaterMain.UnitType" /></label>
      <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterMain.ServiceStatus" /></label>
      <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterMain.Area" /></label>
      <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterMain.SubArea" /></label>
      <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterMain.District" /></label>
      <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterMain.Location" /></label>
      <label>Map number <wx:EditBox ID="EBMapNo" runat="server" Bind="WaterMain.MapNumber" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnSearch" runat="server" Text="Search" Rule="PerformSearch" />
  <wx:Button ID="btnClear" runat="server" Text="Clear" Rule="ClearForm" />
  <wx:Button ID="btnSelect" runat="server" Text="Select" Rule="Rule_SelectInGrid" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="Rule_CancelSearch" />
</wx:NavigationBar>
<wx:Grid ID="gdSearch" runat="server" Selectable="true">
  <wx:GridColumn ID="gcAssetKey" runat="server" HeaderText="Key" Bind="WaterMain.AssetKey" />
  <wx:GridColumn ID="gcID" runat="server" HeaderText="From ID" Bind="WaterMain.ID" />
  <wx:GridColumn ID="gcID2" runat="server" HeaderText="To ID" Bind="WaterMain.ID2" />
  <wx:GridColumn ID="gcParLineNo" runat="server" HeaderText="Parallel line" Bind="WaterMain.ParallelLineNumber" />
  <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Bind="WaterMain.UnitDesc" />
</wx:Grid>
