<%@ Page Language="C#" Inherits="Welririx.AssetManagement.Water.CreateWaterRegisterAsset" %>
<html>
<head runat="server"><title>Create Water Meter Register</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Meter Register">
  <label>Unit ID <wx:EditBox ID="EBUnitID" runat="server" Bind="WaterMeterRegister.ID" Required="true" /></label>
  <label>Description <wx:EditBox ID="EBAssetDescription" runat="server" Bind="WaterMeterRegister.UnitDesc" /></label>
  <label>Address <wxp:AddressControl ID="uccAddress" runat="server" Bind="WaterMeterRegister.Address" /></label>
  <label>Position <wx:EditBox ID="EBPosition" runat="server" Bind="WaterMeterRegister.Position" /></label>
</wx:GroupBox>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Location">
  <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterMeterRegister.Area" /></label>
  <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterMeterRegister.SubArea" /></label>
  <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterMeterRegister.District" /></label>
  <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterMeterRegister.Location" /></label>
  <label>Map number <wx:EditBox ID="EBMapNumber" runat="server" Bind="WaterMeterRegister.MapNumber" /></label>
  <label>Parcel <wx:EditBox ID="EBParcel" runat="server" Bind="WaterMeterRegister.Parcel" /></label>
  <label>X <wx:EditBox ID="EBXCoordinate" runat="server" Bind="WaterMeterRegister.XCoordinate" /></label>
  <label>Y <wx:EditBox ID="EBYCoordinate" runat="server" Bind="WaterMeterRegister.YCoordinate" /></label>
  <label>Z <wx:EditBox ID="EBZCoordinate" runat="server" Bind="WaterMeterRegister.ZCoordinate" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnNext" runat="server" Text="Next" Rule="OnNextFromCreateAsset" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
