<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WPViewer_Structural" %>
<label>Pump type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterPump.UnitType" /></label>
<label>Manufacturer <wx:EditBox ID="ebManufacturer" runat="server" Bind="WaterPump.Manufacturer" /></label>
<label>Model number <wx:EditBox ID="EBModelNo" runat="server" Bind="WaterPump.ModelNumber" /></label>
<label>Serial number <wx:EditBox ID="EBSerialNo" runat="server" Bind="WaterPump.SerialNumber" /></label>
<label>Motor serial number <wx:EditBox ID="EBMotorSerialNo" runat="server" Bind="WaterPump.MotorSerialNumber" /></label>
<label>Outlet <wx:EditBox ID="EBOutlet" runat="server" Bind="WaterPump.Outlet" /></label>
<label>Flow <wx:EditBox ID="EBFlow" runat="server" Bind="WaterPump.Flow" /></label>
<label>Unit <wx:EditBox ID="EBFlowUOM" runat="server" Bind="WaterPump.FlowUOM" /></label>
<label>Trim <wx:EditBox ID="EBTrim" runat="server" Bind="WaterPump.Trim" /></label>
<label>RPM <wx:EditBox ID="EBRpms" runat="server" Bind="WaterPump.Rpms" /></label>
<label>Total dynamic head <wx:EditBox ID="EBTotalDynamic" runat="server" Bind="WaterPump.TotalDynamic" /></label>
<label>Average monthly usage <wx:EditBox ID="EBAveMonthlyUsage" runat="server" Bind="WaterPump.AverageMonthlyUsage" /></label>
<label>Unit <wx:EditBox ID="EBAveMonthlyUsageUOM" runat="server" Bind="WaterPump.AverageMonthlyUsageUOM" /></label>
<label>Total usage <wx:EditBox ID="EBTotalUsage" runat="server" Bind="WaterPump.TotalUsage" /></label>
<label>Unit <wx:EditBox ID="EBTotalUsageUOM" runat="server" Bind="WaterPump.TotalUsageUOM" /></label>
<label>Expected life <wx:EditBox ID="EBExpectedLife" runat="server" Bind="WaterPump.ExpectedLife" /></label>
<wx:DropDownBox ID="ddbExpLifeUOM" runat="server" Bind="WaterPump.ExpectedLifeUOM" />
<label>Mean time between failures <wx:EditBox ID="EBMTBF" runat="server" Bind="WaterPump.MTBF" /></label>
<wx:DropDownBox ID="ddbMtbfUOM" runat="server" Bind="WaterPump.MTBFUOM" />
