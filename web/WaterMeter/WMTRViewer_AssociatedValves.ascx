<%@ Control Language="C#" %>
<p>The valves on the meter's service line.</p>
<wx:Grid ID="gdAssociatedValves" runat="server">
  <wx:GridColumn ID="gcFromID" runat="server" HeaderText="ID" />
  <wx:GridColumn ID="gcQualifier" runat="server" HeaderText="Qualifier" />
</wx:Grid>
