<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WMSUpdateServiceInsp_Info" %>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Schedule">
  <label>Scheduled <wx:EditBox ID="scheduledDateEditBox" runat="server" Bind="ServiceInsp.ScheduledDate" /></label>
  <label>Started <wx:EditBox ID="startDateEditBox" runat="server" Bind="ServiceInsp.StartDate" /></label>
  <label>Completed <wx:EditBox ID="completedDateEditBox" runat="server" Bind="ServiceInsp.CompletedDate" /></label>
  <label>Expires <wx:EditBox ID="expireDateEditBox" runat="server" Bind="ServiceInsp.ExpireDate" /></label>
  <label>Crew <wx:EditBox ID="crewEditBox" runat="server" Bind="ServiceInsp.Crew" /></label>
  <label>Crew leader <wx:EditBox ID="crewLeaderEditBox" runat="server" Bind="ServiceInsp.CrewLeader" /></label>
  <label>Completed by <wx:EditBox ID="completedByEditBox" runat="server" Bind="ServiceInsp.CompletedBy" /></label>
</wx:GroupBox>
<wx:Grid ID="GridIndexes" runat="server">
  <wx:GridColumn ID="gcIndexCode" runat="server" HeaderText="Index" Field="IndexCode" />
  <wx:GridColumn ID="gcIndexDesc" runat="server" HeaderText="Description" Field="Description" />
  <wx:GridColumn ID="gcIndexWeight" runat="server" HeaderText="Weight" Field="Weight" />
</wx:Grid>
