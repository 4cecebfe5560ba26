<%-- Stand-in for the Welririx platform's inspection-type view: the component types that an inspection type's observations may name; Add stores a new one. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Inspection Type Component Types</title></head>
<body>
<form id="form1" runat="server">
<h1>Inspection Type Component Types</h1>
<p>Inspection type: <wx:Label ID="lblCode" runat="server" Bind="InspType.Code" /></p>
<wx:Grid ID="gdParts" runat="server">
  <wx:GridColumn ID="gcComponentType" runat="server" HeaderText="Component type" Field="ComponentType" />
  <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" Field="Description" />
</wx:Grid>
<wx:GroupBox ID="gbNew" runat="server" GroupingText="New">
  <label>Component type <wx:EditBox ID="EBCode" runat="server" Bind="InspTypeComp.ComponentType" /></label>
  <label>Description <wx:EditBox ID="EBDescription" runat="server" Bind="InspTypeComp.Description" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnAdd" runat="server" Text="Add" Rule="AddPart" />
  <wx:Button ID="btnClose" runat="server" Text="Close" Rule="DefaultCancelRule" />
</wx:NavigationBar>
<p><a href="../Default.aspx">Home</a></p>
</form>
</body>
</html>
