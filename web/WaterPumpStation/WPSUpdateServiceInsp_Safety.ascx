<%@ Control Language="C#" %>
<wx:Grid ID="gdSafetyMessage" runat="server">
  <wx:GridColumn ID="gcSafetyMessage" runat="server" HeaderText="Safety message" Field="Message" />
</wx:Grid>
