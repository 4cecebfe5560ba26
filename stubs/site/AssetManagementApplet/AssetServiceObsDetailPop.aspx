<%-- Stand-in for the Welririx platform's pop-up of what the inspections recorded for an observation. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Recorded observations</title></head>
<body>
<form id="form1" runat="server">
<wx:Grid ID="gdObservations" runat="server">
  <wx:GridColumn ID="gcInspection" runat="server" HeaderText="Inspection" Field="InspectionNumber" />
  <wx:GridColumn ID="gcObsCode" runat="server" HeaderText="Observation" Field="ObservationCode" />
  <wx:GridColumn ID="gcSeverity" runat="server" HeaderText="Severity" Field="SeverityCode" />
  <wx:GridColumn ID="gcCompType" runat="server" HeaderText="Component type" Field="ComponentType" />
  <wx:GridColumn ID="gcComments" runat="server" HeaderText="Comments" Field="Comments" />
</wx:Grid>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnClose" runat="server" Text="Close" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
