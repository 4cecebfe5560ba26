<%@ Control Language="C#" %>
<wx:Grid ID="gdValves" runat="server">
  <wx:GridColumn ID="gcID" runat="server" HeaderText="Valve ID" />
  <wx:GridColumn ID="gcQualifier" runat="server" HeaderText="Address qualifier" />
</wx:Grid>
