<%-- Stand-in for the Welririx platform's address viewer. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Address</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupBox ID="gbAddress" runat="server" GroupingText="Address">
  <label>Address <wx:Label ID="lblAddress" runat="server" Bind="Address.Address" /></label>
</wx:GroupBox>
<wx:Button ID="btnClose" runat="server" Text="Close" Rule="OnClickClose" />
</form>
</body>
</html>
