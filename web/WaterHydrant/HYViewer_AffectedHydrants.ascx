<%@ Control Language="C#" %>
<wx:Grid ID="gdAffectedHydrants" runat="server">
  <wx:GridColumn ID="gcID" runat="server" HeaderText="Hydrant ID" />
  <wx:GridColumn ID="gcQualifier" runat="server" HeaderText="Address qualifier" />
</wx:Grid>
