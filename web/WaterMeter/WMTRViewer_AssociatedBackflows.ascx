<%@ Control Language="C#" %>
<p>The backflows on the meter's service line.</p>
<wx:Grid ID="gdAssociatedBackflows" runat="server">
  <wx:GridColumn ID="gcFromID" runat="server" HeaderText="ID" />
  <wx:GridColumn ID="gcQualifier" runat="server" HeaderText="Qualifier" />
</wx:Grid>
