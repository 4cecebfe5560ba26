<%-- Stand-in for the Welririx platform's address viewer. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Address</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupBox ID="gbAddress" runat="server" GroupingText="Address">
  <label>House number <wx:Label ID="lblBlock" runat="server" Bind="Address.Block" /></label>
  <label>Street <wx:Label ID="lblStreet" runat="server" Bind="Address.Street" /></label>
</wx:GroupBox>
<wx:Button ID="btnClose" runat="server" Text="Close" Rule="OnClickClose" />
</form>
</body>
</html>
