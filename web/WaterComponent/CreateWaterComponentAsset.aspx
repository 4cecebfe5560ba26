<%@ Page Language="C#" Inherits="Welririx.AssetManagement.Water.CreateWaterComponentAsset" %>
<html>
<head runat="server"><title>Create Water Meter Component</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Meter Component">
  <label>Unit ID <wx:EditBox ID="EBUnitID" runat="server" Bind="WaterMeterComponent.ID" Required="true" /></label>
  <label>Description <wx:EditBox ID="EBAssetDescription" runat="server" Bind="WaterMeterComponent.UnitDesc" /></label>
  <label>Address <wxp:AddressControl ID="uccAddress" runat="server" Bind="WaterMeterComponent.Address" /></label>
  <label>Position <wx:EditBox ID="EBPosition" runat="server" Bind="WaterMeterComponent.Position" /></label>
</wx:GroupBox>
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
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnNext" runat="server" Text="Next" Rule="OnNextFromCreateAsset" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
