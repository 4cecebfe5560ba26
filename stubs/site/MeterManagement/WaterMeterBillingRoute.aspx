<%-- Stand-in for the Welririx platform's billing route view (WaterMeterBillingRouteApplet). --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Billing Route</title></head>
<body>
<form id="form1" runat="server">
<label>Route ID <wx:EditBox ID="ebRouteID" runat="server" Bind="Route.RouteID" Required="true" /></label>
<h3>Addresses read</h3>
<wx:Grid ID="gdStops" runat="server">
  <wx:GridColumn ID="gcSeqNo" runat="server" HeaderText="Sequence" />
  <wx:GridColumn ID="gcAddress" runat="server" HeaderText="Address" />
  <wx:GridColumn ID="gcPosition" runat="server" HeaderText="Position" />
</wx:Grid>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnSave" runat="server" Text="Save" Rule="SaveRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
