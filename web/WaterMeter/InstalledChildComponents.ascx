<%@ Control Language="C#" %>
<label><wx:CheckBox ID="chkInstallChildComp" runat="server" ChangeRule="OnChildComponentsSelected" /> Exchange the components</label>
<wx:Grid ID="gRemovedComponents" runat="server">
  <wx:GridColumn ID="gcID" runat="server" HeaderText="Removed meter's component" />
  <wx:GridColumn ID="gcDesc" runat="server" HeaderText="Description" />
</wx:Grid>
<wx:Button ID="btnRefreshRemovedComponents" runat="server" Text="Refresh" Rule="RefreshRemovedMeterChildComponents" />
<wx:Grid ID="gInstalledComponents" runat="server">
  <wx:GridColumn ID="gcInstalledID" runat="server" HeaderText="Installed meter's component" Field="gcID" />
  <wx:GridColumn ID="gcInstalledDesc" runat="server" HeaderText="Description" Field="gcDesc" />
</wx:Grid>
<wx:Button ID="btnRefreshInstalledComponents" runat="server" Text="Refresh" Rule="RefreshInstalledMeterChildComponents" />
