<%-- Stand-in for the Welririx platform's inspection-type view: one observation of an inspection type. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Inspection Type Observation</title></head>
<body>
<form id="form1" runat="server">
<h1>Inspection Type Observation</h1>
<wx:GroupBox ID="gbObservation" runat="server" GroupingText="Observation">
  <label>Observation <wx:EditBox ID="EBCode" runat="server" Bind="InspTypeObs.ObservationCode" Required="true" /></label>
  <label>Description <wx:EditBox ID="EBDescription" runat="server" Bind="InspTypeObs.Description" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnSave" runat="server" Text="Save" Rule="SaveObservation" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
<p><a href="../Default.aspx">Home</a></p>
</form>
</body>
</html>
