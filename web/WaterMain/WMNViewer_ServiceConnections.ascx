<%@ Control Language="C#" %>
<wx:Grid ID="gdServiceConnections" runat="server">
  <wx:GridColumn ID="gcSLID" runat="server" HeaderText="Service line ID" />
  <wx:GridColumn ID="gcTapLoc" runat="server" HeaderText="Tap location" />
  <wx:GridColumn ID="gcQualifier" runat="server" HeaderText="Address" />
</wx:Grid>
