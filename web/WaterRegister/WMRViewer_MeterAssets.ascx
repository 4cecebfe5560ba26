<%@ Control Language="C#" %>
<p>The meters this register reads for.</p>
<wx:Grid ID="gMeters" runat="server">
  <wx:GridColumn ID="gcID" runat="server" HeaderText="Meter" />
  <wx:GridColumn ID="gcType" runat="server" HeaderText="Register" />
  <wx:GridColumn ID="gcDesc" runat="server" HeaderText="Description" />
</wx:Grid>
<p>The components of this register.</p>
<wx:Grid ID="gComponents" runat="server">
  <wx:GridColumn ID="gcCID" runat="server" HeaderText="Component" />
  <wx:GridColumn ID="gcCDesc" runat="server" HeaderText="Description" />
</wx:Grid>
