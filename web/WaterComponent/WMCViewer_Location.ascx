<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WMCViewer_Location" %>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Location">
  <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterMeterComponent.Area" /></label>
  <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterMeterComponent.SubArea" /></label>
  <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterMeterComponent.District" /></label>
  <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterMeterComponent.Location" /></label>
  <label>Map number <wx:EditBox ID="EBMapNumber" runat="server" Bind="WaterMeterComponent.MapNumber" /></label>
  <label>Parcel <wx:EditBox ID="EBParcel" runat="server" Bind="WaterMeterComponent.Parcel" /></label>
  <label>X <wx:EditBox ID="EBXCoordinate" runat="server" Bind="WaterMeterComponent.XCoordinate" /></label>
  <label>Y <wx:EditBox ID="EBYCoordinate" runat="server" Bind="WaterMeterComponent.YCoordinate" /></label>
  <label>Z <wx:EditBox ID="EBZCoordinate" runat="server" Bind="WaterMeterComponent.ZCoordinate" /></label>
</wx:GroupBox>
