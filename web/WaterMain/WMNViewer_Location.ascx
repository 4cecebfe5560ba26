<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WMNViewer_Location" %>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Location">
  <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterMain.Area" /></label>
  <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterMain.SubArea" /></label>
  <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterMain.District" /></label>
  <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterMain.Location" /></label>
  <label>Map number <wx:EditBox ID="EBMapNumber" runat="server" Bind="WaterMain.MapNumber" /></label>
  <label>Parcel <wx:EditBox ID="EBParcel" runat="server" Bind="WaterMain.Parcel" /></label>
  <label>X <wx:EditBox ID="EBXCoordinate" runat="server" Bind="WaterMain.XCoordinate" /></label>
  <label>Y <wx:EditBox ID="EBYCoordinate" runat="server" Bind="WaterMain.YCoordinate" /></label>
  <label>Z <wx:EditBox ID="EBZCoordinate" runat="server" Bind="WaterMain.ZCoordinate" /></label>
  <label>Address qualifier <wx:EditBox ID="EBAddressQualifier" runat="server" Bind="WaterMain.AddressQualifier" /></label>
</wx:GroupBox>
