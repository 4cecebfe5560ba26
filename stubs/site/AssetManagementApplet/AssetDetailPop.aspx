<%-- Stand-in for the Welririx platform's detail pop-up of the inspection-type screens. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Detail</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Detail">
  <label>Code <wx:EditBox ID="ebCode" runat="server" Bind="ServiceInspDetail.Code" Required="true" /></label>
  <label>Description <wx:EditBox ID="ebDescription" runat="server" Bind="ServiceInspDetail.Description" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnSave" runat="server" Text="Save" Rule="SaveDetailRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
