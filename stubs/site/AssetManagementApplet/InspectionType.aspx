<%-- Stand-in for the Welririx platform's inspection-type view: one inspection type with its details, indexes, component types, observations and severities. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Inspection Type</title></head>
<body>
<form id="form1" runat="server">
<h1>Inspection Type</h1>
<wx:GroupBox ID="gbInspType" runat="server" GroupingText="Inspection type">
  <p>Code: <wx:Label ID="lblCode" runat="server" Bind="ServiceInspType.Code" /></p>
  <p>Description: <wx:Label ID="lblDescription" runat="server" Bind="ServiceInspType.Description" /></p>
  <p>Instructions: <wx:Label ID="lblInstructions" runat="server" Bind="ServiceInspType.Instructions" /></p>
  <p>Frequency (days): <wx:Label ID="lblFrequency" runat="server" Bind="ServiceInspType.Frequency" /></p>
  <p>Access group: <wx:Label ID="lblAccessGroup" runat="server" Bind="ServiceInspType.AccessGroupPath" /></p>
  <wx:NavigationBar ID="nbInspType" runat="server">
    <wx:Button ID="btnInfo" runat="server" Text="Edit" Rule="EditInspectionType" />
    <wx:Button ID="btnTypeDetail" runat="server" Text="Instructions" Rule="EditTypeDetail" />
  </wx:NavigationBar>
</wx:GroupBox>
<wx:GroupBox ID="gbDetails" runat="server" GroupingText="Details">
  <wx:Grid ID="gdDetails" runat="server">
    <wx:GridColumn ID="gcDetailCode" runat="server" HeaderText="Detail" Field="DetailCode" />
    <wx:GridColumn ID="gcDetailDescription" runat="server" HeaderText="Description" Field="Description" />
  </wx:Grid>
  <wx:Button ID="btnDetails" runat="server" Text="Details" Rule="EditDetails" />
</wx:GroupBox>
<wx:GroupBox ID="gbIndexes" runat="server" GroupingText="Indexes">
  <wx:Grid ID="gdIndexes" runat="server">
    <wx:GridColumn ID="gcIndexCode" runat="server" HeaderText="Index" Field="IndexCode" />
    <wx:GridColumn ID="gcIndexDescription" runat="server" HeaderText="Description" Field="Description" />
    <wx:GridColumn ID="gcWeight" runat="server" HeaderText="Weight" Field="Weight" />
  </wx:Grid>
  <wx:Button ID="btnIndexes" runat="server" Text="Indexes" Rule="EditIndexes" />
</wx:GroupBox>
<wx:GroupBox ID="gbComponents" runat="server" GroupingText="Component types">
  <wx:Grid ID="gdComponents" runat="server">
    <wx:GridColumn ID="gcComponentType" runat="server" HeaderText="Component type" Field="ComponentType" />
    <wx:GridColumn ID="gcComponentDescription" runat="server" HeaderText="Description" Field="Description" />
  </wx:Grid>
  <wx:Button ID="btnComponents" runat="server" Text="Component types" Rule="EditComponents" />
</wx:GroupBox>
<wx:GroupBox ID="gbObservations" runat="server" GroupingText="Observations">
  <wx:Grid ID="gdObservations" runat="server" SelectRule="SelectObservation">
    <wx:GridColumn ID="gcObservationCode" runat="server" HeaderText="Observation" Field="ObservationCode" />
    <wx:GridColumn ID="gcObservationDescription" runat="server" HeaderText="Description" Field="Description" />
  </wx:Grid>
  <wx:Button ID="btnObservations" runat="server" Text="Observations" Rule="EditObservations" />
  <p>Observation: <wx:Label ID="lblObservation" runat="server" Bind="ServInspTypeObs.ObservationCode" /></p>
  <wx:Grid ID="gdSeverities" runat="server">
    <wx:GridColumn ID="gcSeverityCode" runat="server" HeaderText="Severity" Field="SeverityCode" />
    <wx:GridColumn ID="gcSeverityDescription" runat="server" HeaderText="Description" Field="Description" />
  </wx:Grid>
  <wx:NavigationBar ID="nbObservation" runat="server">
    <wx:Button ID="btnObsDetail" runat="server" Text="Edit observation" Rule="EditObservation" />
    <wx:Button ID="btnSeverities" runat="server" Text="Severities" Rule="EditSeverities" />
  </wx:NavigationBar>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnList" runat="server" Text="Inspection types" Rule="ShowInspectionTypes" />
</wx:NavigationBar>
<p><a href="../Default.aspx">Home</a></p>
</form>
</body>
</html>
