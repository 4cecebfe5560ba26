<%@ Control Language="C#" %>
<h1>Water Meter Types</h1>
<wx:GroupBox ID="gbSearch" runat="server" GroupingText="Search">
  <label>Code <wx:EditBox ID="ebMeterCode" runat="server" /></label>
  <label>Description <wx:EditBox ID="ebDescription" runat="server" /></label>
  <wx:Button ID="btnSearch" runat="server" Text="Search" Rule="PerformSearch" />
</wx:GroupBox>
<wx:Grid ID="sGrid" runat="server" Moniker="Welririx.AssetManagement.Water.WaterMeterType">
  <wx:GridColumn ID="PrimaryColumn" runat="server" HeaderText="Code" Field="Code" />
  <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Field="Description" />
  <wx:GridColumn ID="gcUnitOfMeasure" runat="server" HeaderText="Unit of measure" Field="UnitOfMeasure" />
</wx:Grid>
<wx:NavigationBar ID="nbMeterType" runat="server">
  <wx:Button ID="btnCancel" runat="server" Text="Close" Rule="DefaultCancelRule" />
</wx:NavigationBar>
