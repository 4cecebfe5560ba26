<%@ Page Language="C#" Inherits="Welririx.AssetManagement.Water.CreateWaterMeterAsset" %>
<html>
<head runat="server"><title>Create Water Meter</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Meter">
  <label>Unit ID <wx:EditBox ID="EBUnitID" runat="server" Bind="WaterMeter.ID" Required="true" /></label>
  <label>Description <wx:EditBox ID="EBAssetDescription" runat="server" Bind="WaterMeter.UnitDesc" /></label>
  <label>Address <wxp:AddressControl ID="uccAddress" runat="server" Bind="WaterMeter.Address" /></label>
  <label>Position <wx:EditBox ID="EBPosition" runat="server" Bind="WaterMeter.Position" /></label>
</wx:GroupBox>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Location">
  <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterMeter.Area" /></label>
  <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterMeter.SubArea" /></label>
  <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterMeter.District" /></label>
  <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterMeter.Location" /></label>
  <label>Map number <wx:EditBox ID="EBMapNumber" runat="server" Bind="WaterMeter.MapNumber" /></label>
  <label>Parcel <wx:EditBox ID="EBParcel" runat="server" Bind="WaterMeter.Parcel" /></label>
  <label>X <wx:EditBox ID="EBXCoordinate" runat="server" Bind="WaterMeter.XCoordinate" /></label>
  <label>Y <wx:EditBox ID="EBYCoordinate" runat="server" Bind="WaterMeter.YCoordinate" /></label>
  <label>Z <wx:EditBox ID="EBZCoordinate" runat="server" Bind="WaterMeter.ZCoordinate" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnNext" runat="server" Text="Next" Rule="OnNextFromCreateAsset" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
