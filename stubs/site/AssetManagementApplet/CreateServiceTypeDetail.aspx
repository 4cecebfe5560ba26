<%-- Stand-in for the Welririx platform's inspection-type view: a new detail of an inspection type. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>New Inspection Type Detail</title></head>
<body>
<form id="form1" runat="server">
<h1>New Inspection Type Detail</h1>
<wx:GroupBox ID="gbDetail" runat="server" GroupingText="Detail">
  <label>Detail <wx:EditBox ID="EBCode" runat="server" Bind="ServiceInspDetail.DetailCode" Required="true" /></label>
  <label>Description <wx:EditBox ID="EBDescription" runat="server" Bind="ServiceInspDetail.Description" /></label>
  <label>Page <wx:EditBox ID="EBPage" runat="server" Bind="ServiceInspDetail.DetailPage" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnSave" runat="server" Text="Save" Rule="SaveDetail" />
  <wx:Button ID="btnPreview" runat="server" Text="Preview" Rule="PreviewDetail" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
<p><a href="../Default.aspx">Home</a></p>
</form>
</body>
</html>
