<%@ Control Language="C#" %>
<wx:Grid ID="gdStorageUnit" runat="server" Selectable="true" DeleteRule="OnWaterMainStorageUnitDel">
  <wx:GridColumn ID="gcFromID" runat="server" HeaderText="Storage unit ID" />
  <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" />
  <wx:GridColumn ID="gcExpired" runat="server" HeaderText="Expired" />
  <wx:GridColumn ID="gcQualifier" runat="server" HeaderText="Address" />
</wx:Grid>
<wx:Button ID="btnAddStorageUnit" runat="server" Text="Add" Rule="OnWaterMainStorageUnitAdd" />
