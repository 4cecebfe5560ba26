<%@ Control Language="C#" %>
<wx:Grid ID="gdInOutMains" runat="server">
  <wx:GridColumn ID="gcFromType" runat="server" HeaderText="From type" />
  <wx:GridColumn ID="gcFromID" runat="server" HeaderText="From ID" />
  <wx:GridColumn ID="gcToType" runat="server" HeaderText="To type" />
  <wx:GridColumn ID="gcToID" runat="server" HeaderText="To ID" />
  <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" />
  <wx:GridColumn ID="gcQualifier" runat="server" HeaderText="Qualifier" />
</wx:Grid>
