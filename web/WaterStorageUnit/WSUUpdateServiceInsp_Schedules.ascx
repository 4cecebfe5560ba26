<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WSUUpdateServiceInsp_Schedules" %>
<p>Scheduled <wx:Label ID="lblScheduled" runat="server" Bind="ServiceInsp.ScheduledDate" />, crew <wx:Label ID="lblCrew" runat="server" Bind="ServiceInsp.Crew" />
  led by <wx:Label ID="lblCrewLeader" runat="server" Bind="ServiceInsp.CrewLeader" />; expires <wx:Label ID="lblExpire" runat="server" Bind="ServiceInsp.ExpireDate" />.</p>
