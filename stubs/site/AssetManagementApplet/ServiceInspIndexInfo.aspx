<%-- Stand-in for the Welririx platform's inspection-type view: an inspection type's indexes; Add stores a new one. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Inspection Type Indexes</title></head>
<body>
<form id="form1" runat="server">
<h1>Inspection Type Indexes</h1>
<wx:Grid ID="gdParts" runat="server">
  <wx:GridColumn ID="gcIndexCode" runat="server" HeaderText="Index" Field="IndexCode" />
  <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Field="Description" />
  <wx:GridColumn ID="gcWeight" runat="server" HeaderText="Weight" Field="Weight" />
</wx:Grid>
<wx:GroupBox ID="gbNew" runat="server" GroupingText="New">
  <label>Index <wx:EditBox ID="EBCode" runat="server" Bind="InspIndex.IndexCode" /></label>
  <label>Description <wx:EditBox ID="EBDescription" runat="server" Bind="InspIndex.Description" /></label>
  <label>Weight <wx:EditBox ID="EBWeight" runat="server" Bind="InspIndex.Weight" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnAdd" runat="server" Text="Add" Rule="AddPart" />
  <wx:Button ID="btnClose" runat="server" Text="Close" Rule="DefaultCancelRule" />
</wx:NavigationBar>
<p><a href="../Default.aspx">Home</a></p>
</form>
</body>
</html>
