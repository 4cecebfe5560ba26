<%-- Stand-in for the Welririx platform's inspection-type view: picks one of the defined inspection details. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Select Inspection Detail</title></head>
<body>
<form id="form1" runat="server">
<h1>Select Inspection Detail</h1>
<wx:Grid ID="gdDetails" runat="server" SelectRule="SelectDetail">
  <wx:GridColumn ID="gcDetailCode" runat="server" HeaderText="Detail" Field="DetailCode" />
  <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Field="Description" />
  <wx:GridColumn ID="gcDetailPage" runat="server" HeaderText="Page" Field="DetailPage" />
</wx:Grid>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnClose" runat="server" Text="Close" Rule="DefaultCancelRule" />
</wx:NavigationBar>
<p><a href="../Default.aspx">Home</a></p>
</form>
</body>
</html>
