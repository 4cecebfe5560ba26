<%-- Stand-in for the Welririx platform's inspection-type view: an inspection type's instructions and frequency. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Inspection Type Instructions</title></head>
<body>
<form id="form1" runat="server">
<h1>Inspection Type Instructions</h1>
<p>Inspection type: <wx:Label ID="lblCode" runat="server" Bind="InspType.Code" /></p>
<wx:GroupBox ID="gbDetail" runat="server" GroupingText="Instructions">
  <label>Instructions <wx:EditBox ID="EBInstructions" runat="server" Bind="InspType.Instructions" TextMode="MultiLine" /></label>
  <label>Frequency (days) <wx:EditBox ID="EBFrequency" runat="server" Bind="InspType.Frequency" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnSave" runat="server" Text="Save" Rule="SaveTypeDetail" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
<p><a href="../Default.aspx">Home</a></p>
</form>
</body>
</html>
