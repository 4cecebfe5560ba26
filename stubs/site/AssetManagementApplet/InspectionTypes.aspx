<%-- Stand-in for the Welririx platform's inspection-type view: an asset type's inspection types; New makes one, a row opens it. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Inspection Types</title></head>
<body>
<form id="form1" runat="server">
<h1>Inspection Types</h1>
<wx:Grid ID="gdInspTypes" runat="server" SelectRule="OpenInspectionType">
  <wx:GridColumn ID="gcCode" runat="server" HeaderText="Code" Field="Code" />
  <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Field="Description" />
</wx:Grid>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnNew" runat="server" Text="New" Rule="NewInspectionType" />
  <wx:Button ID="btnClose" runat="server" Text="Close" Rule="DefaultCancelRule" />
</wx:NavigationBar>
<p><a href="../Default.aspx">Home</a></p>
</form>
</body>
</html>
