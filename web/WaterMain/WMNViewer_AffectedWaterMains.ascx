<%@ Control Language="C#" %>
<wx:Grid ID="gdAffectedWaterMains" runat="server" Selectable="true" DeleteRule="OnAffectedWaterMainsDel">
  <wx:GridColumn ID="gcFromType" runat="server" HeaderText="From type" />
  <wx:GridColumn ID="gcFromID" runat="server" HeaderText="From ID" />
  <wx:GridColumn ID="gcToType" runat="server" HeaderText="To type" />
  <wx:GridColumn ID="gcToID" runat="server" HeaderText="To ID" />
  <wx:GridColumn ID="gcParLineNo" runat="server" HeaderText="Parallel line" />
  <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" />
  <wx:GridColumn ID="gcExpired" runat="server" HeaderText="Expired" />
  <wx:GridColumn ID="gcQualifier" runat="server" HeaderText="Address" />
</wx:Grid>
<wx:Button ID="btnAddAffectedWaterMain" runat="server" Text="Add" Rule="OnAffectedWaterMainsAdd" />
