<%-- Stand-in for the Welririx platform's inspection-type view: an inspection type's observations; Add stores a new one, a row opens what inspections recorded for it. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Inspection Type Observations</title></head>
<body>
<form id="form1" runat="server">
<h1>Inspection Type Observations</h1>
<wx:Grid ID="gdParts" runat="server" SelectRule="OpenObservationDetail">
  <wx:GridColumn ID="gcObservationCode" runat="server" HeaderText="Observation" Field="ObservationCode" />
  <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Field="Description" />
</wx:Grid>
<wx:GroupBox ID="gbNew" runat="server" GroupingText="New">
  <label>Observation <wx:EditBox ID="EBCode" runat="server" Bind="Observation.ObservationCode" /></label>
  <label>Description <wx:EditBox ID="EBDescription" runat="server" Bind="Observation.Description" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnAdd" runat="server" Text="Add" Rule="AddPart" />
  <wx:Button ID="btnClose" runat="server" Text="Close" Rule="DefaultCancelRule" />
</wx:NavigationBar>
<p><a href="../Default.aspx">Home</a></p>
</form>
</body>
</html>
