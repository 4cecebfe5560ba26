<%-- Stand-in for the Welririx platform's inspection-type view: the severities of an inspection type's observation; Add stores a new one. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Observation Severities</title></head>
<body>
<form id="form1" runat="server">
<h1>Observation Severities</h1>
<wx:Grid ID="gdParts" runat="server">
  <wx:GridColumn ID="gcSeverityCode" runat="server" HeaderText="Severity" Field="SeverityCode" />
  <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Field="Description" />
</wx:Grid>
<wx:GroupBox ID="gbNew" runat="server" GroupingText="New">
  <label>Severity <wx:EditBox ID="EBCode" runat="server" Bind="Severity.SeverityCode" /></label>
  <label>Description <wx:EditBox ID="EBDescription" runat="server" Bind="Severity.Description" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnAdd" runat="server" Text="Add" Rule="AddPart" />
  <wx:Button ID="btnClose" runat="server" Text="Close" Rule="DefaultCancelRule" />
</wx:NavigationBar>
<p><a href="../Default.aspx">Home</a></p>
</form>
</body>
</html>
