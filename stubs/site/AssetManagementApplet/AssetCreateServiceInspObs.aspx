<%-- Stand-in for the Welririx platform's view of an inspection's new observation. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Observation</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Observation">
  <label>Observation <wx:EditBox ID="ebObsCode" runat="server" Bind="ServiceInspObservation.ObservationCode" Required="true" /></label>
  <wx:Button ID="btnObsSearch" runat="server" Text="..." Rule="SearchObservationRule" />
  <label>Severity <wx:EditBox ID="ebSeverity" runat="server" Bind="ServiceInspObservation.SeverityCode" /></label>
  <wx:Button ID="btnSevSearch" runat="server" Text="..." Rule="SearchSeverityRule" />
  <label>Component type <wx:EditBox ID="ebCompType" runat="server" Bind="ServiceInspObservation.ComponentType" /></label>
  <wx:Button ID="btnCompSearch" runat="server" Text="..." Rule="SearchCompTypeRule" />
  <label>Description <wx:EditBox ID="ebDescription" runat="server" Bind="ServiceInspObservation.Description" /></label>
  <label>Comments <wx:EditBox ID="ebComments" runat="server" TextMode="MultiLine" Rows="3" Columns="60" Bind="ServiceInspObservation.Comments" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnSave" runat="server" Text="Save" Rule="SaveObservationRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
