<%@ Control Language="C#" %>
<label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterMeter.InstalledDate" /></label>
<label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterMeter.ServiceStatus" /></label>
<label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterMeter.Ownership" /></label>
<label>Address qualifier <wx:EditBox ID="EBAddressQualifier" runat="server" Bind="WaterMeter.AddressQualifier" /></label>
<label>Service line <wx:AssetControl ID="ACServiceLine" runat="server" Bind="WaterMeter.ServiceLine.AssetKey" /></label>
<p>Billing route <wx:EditBox ID="ebRouteID" runat="server" ReadOnly="true" /> sequence <wx:EditBox ID="ebSeqNum" runat="server" ReadOnly="true" />
  <wx:Button ID="btnRoute" runat="server" Text="Open route" Rule="OnClickRouteId" /></p>
<h3>Safety messages</h3>
<wx:Grid ID="gdSafetyMessage" runat="server">
  <wx:GridColumn ID="gcMessage" runat="server" HeaderText="Message" Field="Message" />
</wx:Grid>
