<%@ Control Language="C#" %>
<wx:Grid ID="gComponents" runat="server">
  <wx:GridColumn ID="gcID" runat="server" HeaderText="Component" />
  <wx:GridColumn ID="gcDesc" runat="server" HeaderText="Description" />
</wx:Grid>
