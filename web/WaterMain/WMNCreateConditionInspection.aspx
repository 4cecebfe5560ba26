<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Create Condition Inspection</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Main Condition Inspection">
  <label>Water Main <wx:AssetControl ID="ACAsset" runat="server" Bind="Inspection.AssetKey" Required="true" AssetType="41" /></label>
  <label>Inspected <wx:EditBox ID="ebInspectionDate" runat="server" Bind="Inspection.InspectionDate" Required="true" /></label>
  <label>Condition <wx:EditBox ID="ebCondition" runat="server" Bind="Inspection.Condition" Required="true" /></label>
  <label>Inspected by <wx:EditBox ID="ebInspectedBy" runat="server" Bind="Inspection.InspectedBy" /></label>
  <label>Comments <wx:HTMLComments ID="HTMLComments1" runat="server" Rows="4" Columns="60" Bind="Inspection.Comments" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="saveButton" runat="server" Text="Save" Rule="SaveInspectionRule" />
  <wx:Button ID="closeButton" runat="server" Text="Close" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
