<%@ Control Language="C#" %>
<label><wx:CheckBox ID="chkInstallChildComp" runat="server" ChangeRule="OnChildComponentsSelected" /> Exchange the components</label>
<wx:Grid ID="gRemovedComponents" runat="server">
  <wx:GridColumn ID="gcID" runat="server" HeaderText="Removed meter's component" />
  <wx:GridColumn ID="gcDesc" runat="server" HeaderText="Description" />
</wx:Grid>
<wx:Grid ID="gInstalledComponents" runat="server">
  <wx:GridColumn ID="gcInstalledID" runat="server" HeaderText="Installed meter's component" Field="gcID" />
  <wx:GridColumn ID="gcInstalledDesc" runat="server" HeaderText="Description" Field="gcDesc" />
</wx:Grid>
