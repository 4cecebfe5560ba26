<%-- Stand-in for the Welririx platform's generic search window. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Search</title></head>
<body>
<form id="form1" runat="server">
<wx:Grid ID="gdSearch" runat="server" SelectRule="OnSelect">
  <wx:GridColumn ID="colValue" runat="server" HeaderText="Value" />
</wx:Grid>
<wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</form>
</body>
</html>
