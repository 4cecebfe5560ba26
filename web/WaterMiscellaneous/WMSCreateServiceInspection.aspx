<%@ Page Language="C#" Inherits="Welririx.AssetManagement.Water.WMSCreateServiceInspection" %>
<html>
<head runat="server"><title>Create Service Inspection</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupBox ID="InspTypeGroupBox" runat="server" GroupingText="Water Miscellaneous Inspection">
  <label>Water Miscellaneous <wx:AssetControl ID="ACAsset" runat="server" Bind="ServiceInsp.AssetKey" Required="true" /></label>
  <label>Inspection type <wx:EditBox ID="inspTypeEditBox" runat="server" Bind="ServiceInsp.InspectionTypeCode" Required="true" /></label>
  <wx:Button ID="infoButton" runat="server" Text="Instructions" Rule="OpenInstructionRule" />
  <label>Description <wx:EditBox ID="description" runat="server" Bind="ServiceInsp.Description" /></label>
  <label>Service request <wx:EditBox ID="ebServiceRequest" runat="server" Bind="ServiceInsp.ServiceRequest" /></label>
  <label>Length <wx:EditBox ID="assetLengthEditBox" runat="server" Bind="ServiceInsp.AssetLength" /></label>
  <wx:DropDownBox ID="ddbLengthUOM" runat="server" Bind="ServiceInsp.LengthUOM" />
  <label>Width <wx:EditBox ID="assetWidthEditBox" runat="server" Bind="ServiceInsp.AssetWidth" /></label>
  <wx:DropDownBox ID="ddbWidthUOM" runat="server" Bind="ServiceInsp.WidthUOM" />
</wx:GroupBox>
<wx:GroupBox ID="scheduleGroupBox" runat="server" GroupingText="Schedule">
  <label>Scheduled <wx:EditBox ID="scheduledDateEditBox" runat="server" Bind="ServiceInsp.ScheduledDate" /></label>
  <label>Started <wx:EditBox ID="startDateEditBox" runat="server" Bind="ServiceInsp.StartDate" /></label>
  <label>Completed <wx:EditBox ID="completedDateEditBox" runat="server" Bind="ServiceInsp.CompletedDate" /></label>
  <label>Expires <wx:EditBox ID="expireDateEditBox" runat="server" Bind="ServiceInsp.ExpireDate" /></label>
  <label>Crew <wx:EditBox ID="crewEditBox" runat="server" Bind="ServiceInsp.Crew" /></label>
  <label>Crew leader <wx:EditBox ID="crewLeaderEditBox" runat="server" Bind="ServiceInsp.CrewLeader" /></label>
  <label>Completed by <wx:EditBox ID="completedByEditBox" runat="server" Bind="ServiceInsp.CompletedBy" /></label>
</wx:GroupBox>
<wx:GroupBox ID="CommentGroupBox" runat="server" GroupingText="Comments">
  <wx:HTMLComments ID="HTMLComments1" runat="server" Rows="4" Columns="60" Bind="ServiceInsp.Comments" />
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="saveButton" runat="server" Text="Save" Rule="CreateServiceInspRule" />
  <wx:Button ID="closeButton" runat="server" Text="Close" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
