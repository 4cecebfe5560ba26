<%-- Stand-in for the Welririx platform's asset picker of an asset ID box (AssetControl_GenericApplet). --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Assets</title></head>
<body>
<form id="form1" runat="server">
<label>ID begins with <wx:EditBox ID="ebFind" runat="server" /></label>
<wx:Button ID="btnFind" runat="server" Text="Search" Rule="Find" />
<wx:Grid ID="gdCodes" runat="server" SelectRule="Pick">
  <wx:GridColumn ID="ID" runat="server" HeaderText="ID" />
  <wx:GridColumn ID="AssetKey" runat="server" HideAlways="true" />
</wx:Grid>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
