<%-- Stand-in for the Welririx platform's applet host: starts an applet by class name, shows .ascx views. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.AppletHostPage" %>
<html>
<head runat="server"><title>Applet</title></head>
<body>
<form id="form1" runat="server">
<asp:PlaceHolder ID="phView" runat="server" />
</form>
</body>
</html>
