<%-- Stand-in for the Welririx platform's view of an inspection type's instructions. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Instructions</title></head>
<body>
<form id="form1" runat="server">
<h1><wx:Label ID="lblType" runat="server" Bind="InspType.Code" />: <wx:Label ID="lblDescription" runat="server" Bind="InspType.Description" /></h1>
<div id="instructions"><wx:Label ID="lblInstructions" runat="server" Bind="InspType.Instructions" /></div>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnClose" runat="server" Text="Close" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
