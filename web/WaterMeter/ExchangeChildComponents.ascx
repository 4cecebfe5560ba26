<%@ Control Language="C#" %>
<label><wx:CheckBox ID="chkInstallChildComp" runat="server" Checked="true" ClearRule="OnChildComponentsDeselected" /> Exchange the components</label>
<wx:Grid ID="gExchangeComponents" runat="server">
  <wx:GridColumn ID="gcREMOVEDID" runat="server" HeaderText="Component removed" />
  <wx:GridColumn ID="gcINSTALLEDID" runat="server" HeaderText="Component installed" Editable="true" ChangeRule="OnExchangeChildComponentUpdate" ButtonRule="OnOpenAssetLookup" />
</wx:Grid>
