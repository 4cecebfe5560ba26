<%@ Control Language="C#" %>
<wx:Grid ID="gdCriticalServices" runat="server">
  <wx:GridColumn ID="gcCriticalService" runat="server" HeaderText="Critical service" />
  <wx:GridColumn ID="gcPhoneNumber" runat="server" HeaderText="Phone" />
  <wx:GridColumn ID="gcDescription" runat="server" HeaderText="Description" />
  <wx:GridColumn ID="gcServiceLineID" runat="server" HeaderText="Service line ID" />
  <wx:GridColumn ID="gcQualifier" runat="server" HeaderText="Address qualifier" />
</wx:Grid>
