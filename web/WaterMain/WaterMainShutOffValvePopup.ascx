<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WaterMainShutOffValvePopup" %>
<h1>Shut-off Valves</h1>
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Valve">
  <label>Valve ID <wx:EditBox ID="EBValveID" runat="server" Bind="WaterValve.ID" /></label>
  <label>Description <wx:EditBox ID="ebDescription" runat="server" Bind="WaterValve.Description" /></label>
  <label>Valve type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterValve.UnitType" /></label>
  <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterValve.ServiceStatus" /></label>
  <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterValve.Area" /></label>
  <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterValve.SubArea" /></label>
  <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterValve.District" /></label>
  <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterValve.Location" /></label>
  <label>Map number <wx:EditBox ID="EBMapNumber" runat="server" Bind="WaterValve.MapNumber" /></label>
  <label>Status <wx:DropDownBox ID="ddbStatus" runat="server"><asp:ListItem Value="" /><asp:ListItem>Active</asp:ListItem><asp:ListItem>Expired</asp:ListItem></wx:DropDownBox></label>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnSearch" runat="server" Text="Search" Rule="PerformSearch" />
  <wx:Button ID="btnSelect" runat="server" Text="Select" Rule="Rule_SelectInGrid" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="Rule_CancelSearch" />
</wx:NavigationBar>
<wx:Grid ID="gdSearch" runat="server" Selectable="true">
  <wx:GridColumn ID="gridColumn1" runat="server" HeaderText="Key" Bind="WaterValve.AssetKey" />
  <wx:GridColumn ID="gridColumn2" runat="server" HeaderText="Valve ID" Bind="WaterValve.ID" />
  <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Bind="WaterValve.Description" />
  <wx:GridColumn ID="gcExpireDate" runat="server" HeaderText="Expires" Bind="WaterValve.ExpireDate" />
</wx:Grid>
