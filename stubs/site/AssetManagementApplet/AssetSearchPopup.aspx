<%-- Stand-in for the Welririx platform's pickers: observations, severities, component types. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Search</title></head>
<body>
<form id="form1" runat="server">
<label>Code or description <wx:EditBox ID="ebFilter" runat="server" /></label>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnSearch" runat="server" Text="Search" Rule="PerformSearch" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
<wx:Grid ID="gdSearch" runat="server" SelectRule="SelectRule">
  <wx:GridColumn ID="gcCode" runat="server" HeaderText="Code" Field="Code" />
  <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Field="Description" />
</wx:Grid>
</form>
</body>
</html>
