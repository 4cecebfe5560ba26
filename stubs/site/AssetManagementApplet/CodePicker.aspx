<%-- Stand-in for the Welririx platform's code pickers (CodePickerApplet). --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Codes</title></head>
<body>
<form id="form1" runat="server">
<label>Code begins with <wx:EditBox ID="ebFind" runat="server" /></label>
<wx:Button ID="btnFind" runat="server" Text="Find" Rule="Find" />
<wx:Grid ID="gdCodes" runat="server" SelectRule="Pick">
  <wx:GridColumn ID="Code" runat="server" HeaderText="Code" />
  <wx:GridColumn ID="Description" runat="server" HeaderText="Description" />
</wx:Grid>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
