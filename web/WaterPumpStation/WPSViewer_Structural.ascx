<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WPSViewer_Structural" %>
<label>Station type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterPumpStation.UnitType" /></label>
<label>Model number <wx:EditBox ID="EBModelNo" runat="server" Bind="WaterPumpStation.ModelNumber" /></label>
<label>Serial number <wx:EditBox ID="EBSerialNo" runat="server" Bind="WaterPumpStation.SerialNumber" /></label>
<label>Wet well volume <wx:EditBox ID="EBWetWellVolume" runat="server" Bind="WaterPumpStation.WetWellVolume" /></label>
<wx:DropDownBox ID="ddbWetWellVolumeUOM" runat="server" Bind="WaterPumpStation.WetWellVolumeUOM" />
<label>Wet well elevation <wx:EditBox ID="EBWetWellElevation" runat="server" Bind="WaterPumpStation.WetWellElevation" /></label>
<wx:DropDownBox ID="ddbWetWellElevationUOM" runat="server" Bind="WaterPumpStation.WetWellElevationUOM" />
<label>Overflow elevation <wx:EditBox ID="EBOverflowElevation" runat="server" Bind="WaterPumpStation.OverflowElevation" /></label>
<wx:DropDownBox ID="ddbOverflowElevation" runat="server" Bind="WaterPumpStation.OverflowElevationUOM" />
<label>Number of pumps <wx:EditBox ID="EBNoOfPumps" runat="server" Bind="WaterPumpStation.NoOfPumps" /></label>
<label>Pump capacity <wx:EditBox ID="EBPumpCapacity" runat="server" Bind="WaterPumpStation.PumpCapacity" /></label>
<wx:DropDownBox ID="ddbPumpCapacity" runat="server" Bind="WaterPumpStation.PumpCapacityUOM" />
<label>Pump discharge <wx:EditBox ID="EBPumpDischarge" runat="server" Bind="WaterPumpStation.PumpDischarge" /></label>
<wx:DropDownBox ID="ddbPumpDischarge" runat="server" Bind="WaterPumpStation.PumpDischargeUOM" />
