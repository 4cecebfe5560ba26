<%-- Stand-in for the Welririx platform's inspection-type view: an inspection type's code and description. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Inspection Type Information</title></head>
<body>
<form id="form1" runat="server">
<h1>Inspection Type Information</h1>
<wx:GroupBox ID="gbInspType" runat="server" GroupingText="Inspection type">
  <label>Code <wx:EditBox ID="EBCode" runat="server" Bind="InspType.Code" Required="true" /></label>
  <label>Description <wx:EditBox ID="EBDescription" runat="server" Bind="InspType.Description" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnSave" runat="server" Text="Save" Rule="SaveInspectionType" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
<p><a href="../Default.aspx">Home</a></p>
</form>
</body>
</html>
