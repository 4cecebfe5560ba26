<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WVViewer_Structural" %>
<label>Valve type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterValve.UnitType" /></label>
<label>Status <wx:EditBox ID="EBStatus" runat="server" Bind="WaterValve.Status" /></label>
<label>Size <wx:EditBox ID="EBSize" runat="server" Bind="WaterValve.Size" /></label>
<wx:DropDownBox ID="ddbSizeUOM" runat="server" Bind="WaterValve.SizeUOM" />
<label>Direction to open <wx:DropDownBox ID="ddbDirection" runat="server" Bind="WaterValve.Direction"><asp:ListItem Value="" /><asp:ListItem Value="CW" Text="Clockwise" /><asp:ListItem Value="CCW" Text="Counterclockwise" /></wx:DropDownBox></label>
<label>Turns to open <wx:EditBox ID="EBNumberOfTurnsToOpen" runat="server" Bind="WaterValve.NumberOfTurnsToOpen" /></label>
<label>Pressure zone <wx:EditBox ID="EBPressureZone" runat="server" Bind="WaterValve.PressureZone" /></label>
<label>High pressure <wx:EditBox ID="EBHighPressure" runat="server" Bind="WaterValve.HighPressure" /></label>
<label>unit <wx:EditBox ID="EBHighPressureUOM" runat="server" Bind="WaterValve.HighPressureUOM" /></label>
<label>Low pressure <wx:EditBox ID="EBLowPressure" runat="server" Bind="WaterValve.LowPressure" /></label>
<label>unit <wx:EditBox ID="EBLowPressureUOM" runat="server" Bind="WaterValve.LowPressureUOM" /></label>
<label>Elevation <wx:EditBox ID="EBElevation" runat="server" Bind="WaterValve.Elevation" /></label>
<wx:DropDownBox ID="ddbElevationUOM" runat="server" Bind="WaterValve.ElevationUOM" />
<label>Operator depth <wx:EditBox ID="EBOperatorDepth" runat="server" Bind="WaterValve.OperatorDepth" /></label>
<wx:DropDownBox ID="ddbOperatorDepthUOM" runat="server" Bind="WaterValve.OperatorDepthUOM" />
<label>Model number <wx:EditBox ID="EBModelNumber" runat="server" Bind="WaterValve.ModelNumber" /></label>
<label>Serial number <wx:EditBox ID="EBSerialNumber" runat="server" Bind="WaterValve.SerialNumber" /></label>
<label>Expected life <wx:EditBox ID="EBExpectedLife" runat="server" Bind="WaterValve.ExpectedLife" /></label>
<wx:DropDownBox ID="ddbExpLifeUOM" runat="server" Bind="WaterValve.ExpectedLifeUOM" />
<label>Total usage <wx:EditBox ID="EBTotalUsage" runat="server" Bind="WaterValve.TotalUsage" /></label>
<label>unit <wx:EditBox ID="ebTotalUsgUOM" runat="server" Bind="WaterValve.TotalUsageUOM" /></label>
<label>Mean time between failures <wx:EditBox ID="EBMTBF" runat="server" Bind="WaterValve.MTBF" /></label>
<wx:DropDownBox ID="ddbMtbfUOM" runat="server" Bind="WaterValve.MTBFUOM" />
