<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WSUViewer_Structural" %>
<label>Storage unit type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterStorageUnit.UnitType" /></label>
<label>Manufacturer <wx:EditBox ID="ebManufacturer" runat="server" Bind="WaterStorageUnit.Manufacturer" /></label>
<label>Model number <wx:EditBox ID="EBModelNumber" runat="server" Bind="WaterStorageUnit.ModelNumber" /></label>
<label>Serial number <wx:EditBox ID="EBSerialNumber" runat="server" Bind="WaterStorageUnit.SerialNumber" /></label>
<label>Pressure zone <wx:EditBox ID="EBPressureZone" runat="server" Bind="WaterStorageUnit.PressureZone" /></label>
<label>Diameter <wx:EditBox ID="EBDiameter" runat="server" Bind="WaterStorageUnit.Diameter" /></label>
<wx:DropDownBox ID="ddbDiameterUOM" runat="server" Bind="WaterStorageUnit.DiameterUOM" />
<label>Height <wx:EditBox ID="EBHeight" runat="server" Bind="WaterStorageUnit.Height" /></label>
<wx:DropDownBox ID="ddbHeightUOM" runat="server" Bind="WaterStorageUnit.HeightUOM" />
<label>Thickness <wx:EditBox ID="EBThickness" runat="server" Bind="WaterStorageUnit.Thickness" /></label>
<wx:DropDownBox ID="ddbThicknessUOM" runat="server" Bind="WaterStorageUnit.ThicknessUOM" />
<label>Depth <wx:EditBox ID="EBDepth" runat="server" Bind="WaterStorageUnit.Depth" /></label>
<wx:DropDownBox ID="ddbDepthUOM" runat="server" Bind="WaterStorageUnit.DepthUOM" />
<label>Capacity <wx:EditBox ID="EBCapacity" runat="server" Bind="WaterStorageUnit.Capacity" /></label>
<wx:DropDownBox ID="ddbCapacityUOM" runat="server" Bind="WaterStorageUnit.CapacityUOM" />
<label>Water level <wx:EditBox ID="EBWaterLevel" runat="server" Bind="WaterStorageUnit.WaterLevel" /></label>
<wx:DropDownBox ID="ddbWaterLevelUOM" runat="server" Bind="WaterStorageUnit.WaterLevelUOM" />
<label>Ground elevation <wx:EditBox ID="EBGroundElev" runat="server" Bind="WaterStorageUnit.GroundElev" /></label>
<wx:DropDownBox ID="ddbGroundElevUOM" runat="server" Bind="WaterStorageUnit.GroundElevUOM" />
<label>Overflow elevation <wx:EditBox ID="EBOverflowElev" runat="server" Bind="WaterStorageUnit.OverflowElev" /></label>
<wx:DropDownBox ID="ddbOverflowElevUOM" runat="server" Bind="WaterStorageUnit.OverflowElevUOM" />
