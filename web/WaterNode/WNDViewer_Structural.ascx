<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WNDViewer_Structural" %>
<p><wx:Label ID="lbNode" runat="server" Text="Structural" /></p>
<label>Node type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterNode.UnitType" /></label>
<label>Manufacturer <wx:EditBox ID="ebManufacturer" runat="server" Bind="WaterNode.Manufacturer" /></label>
<label>Model number <wx:EditBox ID="EBModelNumber" runat="server" Bind="WaterNode.ModelNumber" /></label>
<label>Serial number <wx:EditBox ID="EBSerialNumber" runat="server" Bind="WaterNode.SerialNumber" /></label>
<label>From endpoint <wx:EditBox ID="EBFromEndpoint" runat="server" Bind="WaterNode.FromEndpoint" /></label>
<label>Distance from endpoint <wx:EditBox ID="EBDistanceFromEndpoint" runat="server" Bind="WaterNode.DistanceFromEndpoint" /></label>
<wx:DropDownBox ID="ddbDistanceFromEndpointUOM" runat="server" Bind="WaterNode.DistanceFromEndpointUOM" />
<label>Pressure zone <wx:EditBox ID="EBPressureZone" runat="server" Bind="WaterNode.PressureZone" /></label>
