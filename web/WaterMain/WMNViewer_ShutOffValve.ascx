<%@ Control Language="C#" %>
<wx:Grid ID="gdShutOffValve" runat="server" Selectable="true" DeleteRule="OnWaterMainShutOffValveDel">
  <wx:GridColumn ID="gcFromID" runat="server" HeaderText="Valve ID" />
  <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" />
  <wx:GridColumn ID="gcExpired" runat="server" HeaderText="Expired" />
  <wx:GridColumn ID="gcQualifier" runat="server" HeaderText="Address" />
</wx:Grid>
<wx:Button ID="btnAddShutOffValve" runat="server" Text="Add" Rule="OnWaterMainShutOffValveAdd" />
