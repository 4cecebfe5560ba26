<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WMNLookupServiceInsp" %>
<h1>Water Main Inspections</h1>
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Search">
  <label>Inspection number <wx:EditBox ID="ebInspNum" runat="server" /></label>
  <label>Inspection type <wx:EditBox ID="inspTypeEditBox" runat="server" /></label>
  <label>Water Main <wx:AssetControl ID="acAsset" runat="server" /></label>
  <wx:SearchRange ID="srSchedDate" runat="server">Scheduled from <wx:EditBox ID="ebSchedDateFrom" runat="server" /> to <wx:EditBox ID="ebSchedDateTo" runat="server" /></wx:SearchRange>
  <wx:SearchRange ID="srCompDate" runat="server">Completed from <wx:EditBox ID="ebCompDateFrom" runat="server" /> to <wx:EditBox ID="ebCompDateTo" runat="server" /></wx:SearchRange>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnSearch" runat="server" Text="Search" Rule="PerformSearch" />
  <wx:Button ID="btnDelete" runat="server" Text="Delete" Rule="DeleteInspectionRule" />
</wx:NavigationBar>
<wx:Grid ID="gLookupInsp" runat="server" SelectRule="OpenInspection">
  <wx:GridColumn ID="gcInspNum" runat="server" HeaderText="Number" Field="InspectionNumber" />
  <wx:GridColumn ID="gcInspType" runat="server" HeaderText="Type" Field="InspectionTypeCode" />
  <wx:GridColumn ID="gcAsset" runat="server" HeaderText="Water Main" Field="AssetID" />
  <wx:GridColumn ID="gcSched" runat="server" HeaderText="Scheduled" Field="ScheduledDate" />
  <wx:GridColumn ID="gcComp" runat="server" HeaderText="Completed" Field="CompletedDate" />
</wx:Grid>
