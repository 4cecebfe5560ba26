<%-- Stand-in for the Welririx platform's home page: every applet of the Water module, by asset folder. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.HomePage" %>
<html>
<head runat="server"><title>Welririx Asset Management: Water</title></head>
<body>
<h1>Water</h1>
<asp:Literal ID="litApplets" runat="server" />
</body>
</html>
