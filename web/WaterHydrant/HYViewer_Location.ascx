<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.HYViewer_Location" %>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Location">
  <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterHydrant.Area" /></label>
  <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterHydrant.SubArea" /></label>
  <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterHydrant.District" /></label>
  <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterHydrant.Location" /></label>
  <label>Map number <wx:EditBox ID="EBMapNumber" runat="server" Bind="WaterHydrant.MapNumber" /></label>
  <label>Parcel <wx:EditBox ID="EBParcel" runat="server" Bind="WaterHydrant.Parcel" /></label>
  <label>X <wx:EditBox ID="EBXCoordinate" runat="server" Bind="WaterHydrant.XCoordinate" /></label>
  <label>Y <wx:EditBox ID="EBYCoordinate" runat="server" Bind="WaterHydrant.YCoordinate" /></label>
  <label>Z <wx:EditBox ID="EBZCoordinate" runat="server" Bind="WaterHydrant.ZCoordinate" /></label>
  <label>Address qualifier <wx:EditBox ID="EBAddressQualifier" runat="server" Bind="WaterHydrant.AddressQualifier" /></label>
</wx:GroupBox>
