<%@ Control Language="C#" %>
<label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterMeterRegister.InstalledDate" /></label>
<label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterMeterRegister.ServiceStatus" /></label>
<label>Register type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterMeterRegister.UnitType" /></label>
<label>Manufacturer <wx:EditBox ID="ebManufacturer" runat="server" Bind="WaterMeterRegister.Manufacturer" /></label>
<label>Serial number <wx:EditBox ID="EBSerialNo" runat="server" Bind="WaterMeterRegister.SerialNumber" /></label>
<label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterMeterRegister.Ownership" /></label>
<h3>Safety messages</h3>
<wx:Grid ID="gdSafetyMessage" runat="server">
  <wx:GridColumn ID="gcMessage" runat="server" HeaderText="Message" Field="Message" />
</wx:Grid>
