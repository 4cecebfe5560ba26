<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WaterComponentPopup" %>
<h1>Find a Water Meter Component</h1>
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Meter Component">
  <label>Component ID <wx:EditBox ID="EBAssetID" runat="server" Bind="WaterMeterComponent.ID" /></label>
  <label>Description <wx:EditBox ID="ebDescription" runat="server" Bind="WaterMeterComponent.UnitDesc" /></label>
  <label>Component type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterMeterComponent.UnitType" /></label>
  <label>Status <wx:DropDownBox ID="ddbStatus" runat="server"><asp:ListItem>Active</asp:ListItem><asp:ListItem>Expired</asp:ListItem><asp:ListItem>All</asp:ListItem></wx:DropDownBox></label>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnSearch" runat="server" Text="Search" Rule="PerformSearch" />
  <wx:Button ID="btnSelect" runat="server" Text="Select" Rule="Rule_SelectInGrid" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="Rule_CancelSearch" />
</wx:NavigationBar>
<wx:TabPane ID="tpResults" runat="server">
  <wx:TabPage ID="ResultsGrid" runat="server" Title="Components">
    <wx:Grid ID="gdSearch" runat="server" Selectable="true">
      <wx:GridColumn ID="gridColumn1" runat="server" HeaderText="Component ID" Field="ID" />
      <wx:GridColumn ID="gridColumn2" runat="server" HeaderText="Description" Field="UnitDesc" />
      <wx:GridColumn ID="gcKey" runat="server" Field="AssetKey" HideAlways="true" />
    </wx:Grid>
  </wx:TabPage>
</wx:TabPane>
