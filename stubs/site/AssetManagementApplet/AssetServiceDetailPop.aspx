<%-- Stand-in for the Welririx platform's pop-up of an inspection type's detail, as an inspection records it. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Detail</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Detail">
  <label>Code <wx:EditBox ID="EBCode" runat="server" Bind="ServiceInspDetail.DetailCode" Required="true" /></label>
  <label>Description <wx:EditBox ID="EBDescription" runat="server" Bind="ServiceInspDetail.Description" /></label>
  <label>Page <wx:EditBox ID="EBDetailPage" runat="server" Bind="ServiceInspDetail.DetailPage" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnSave" runat="server" Text="Save" Rule="SaveDetailRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Close" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
