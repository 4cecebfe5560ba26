<%-- Stand-in for the Welririx platform's asset-management status view. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Status</title></head>
<body>
<form id="form1" runat="server">
<p><wx:Label ID="lblMessage" runat="server" Bind="Status.Message" /></p>
<p>Unit ID: <wx:Label ID="lblUnitID" runat="server" Bind="Status.UnitID" /></p>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnOpen" runat="server" Text="Open" Rule="OpenInfoViewer" />
</wx:NavigationBar>
<p><a href="../Default.aspx">Home</a></p>
</form>
</body>
</html>
