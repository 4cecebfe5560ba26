<%-- Stand-in for the Welririx platform's inspection-type view: an inspection type's details; New makes one. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Inspection Type Details</title></head>
<body>
<form id="form1" runat="server">
<h1>Inspection Type Details</h1>
<wx:Grid ID="gdDetails" runat="server">
  <wx:GridColumn ID="gcDetailCode" runat="server" HeaderText="Detail" Field="DetailCode" />
  <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Field="Description" />
</wx:Grid>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnNew" runat="server" Text="New" Rule="NewDetail" />
  <wx:Button ID="btnClose" runat="server" Text="Close" Rule="DefaultCancelRule" />
</wx:NavigationBar>
<p><a href="../Default.aspx">Home</a></p>
</form>
</body>
</html>
