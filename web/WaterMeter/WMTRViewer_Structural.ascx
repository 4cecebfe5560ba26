<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WMTRViewer_Structural" %>
<label>Meter type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterMeter.UnitType" /></label>
<label>Manufacturer <wx:EditBox ID="ebManufacturer" runat="server" Bind="WaterMeter.Manufacturer" /></label>
<label>Model number <wx:EditBox ID="EBModelNo" runat="server" Bind="WaterMeter.ModelNumber" /></label>
<label>Serial number <wx:EditBox ID="EBSerialNo" runat="server" Bind="WaterMeter.SerialNumber" /></label>
<label>Service type <wx:EditBox ID="ebServiceType" runat="server" Bind="WaterMeter.ServiceType" /></label>
<label>Size <wx:EditBox ID="ebMeterSize" runat="server" Bind="WaterMeter.Size" /></label>
<wx:DropDownBox ID="ddbSizeUOM" runat="server" Bind="WaterMeter.SizeUOM" />
<label>Bypass <wx:CheckBox ID="cbBypass" runat="server" Bind="WaterMeter.Bypass" /></label>
<label>Pressure zone <wx:EditBox ID="ebPressureZone" runat="server" Bind="WaterMeter.PressureZone" /></label>
<label>Average monthly usage <wx:EditBox ID="EBAveMonthlyUsage" runat="server" Bind="WaterMeter.AverageMonthlyUsage" /></label>
<wx:EditBox ID="ebAmuUOM" runat="server" Bind="WaterMeter.AverageMonthlyUsageUOM" />
<label>Total usage <wx:EditBox ID="EBTotalUsage" runat="server" Bind="WaterMeter.TotalUsage" /></label>
<wx:EditBox ID="ebTotUsageUOM" runat="server" Bind="WaterMeter.TotalUsageUOM" />
