<%@ Page Language="C#" Inherits="Welririx.AssetManagement.Water.CreateWaterHydrantAsset" %>
<html>
<head runat="server"><title>Create Water Hydrant</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Hydrant">
  <label>Unit ID <wx:EditBox ID="EBUnitID" runat="server" Bind="WaterHydrant.ID" Required="true" /></label>
  <label>Description <wx:EditBox ID="EBAssetDescription" runat="server" Bind="WaterHydrant.Description" /></label>
  <label>Hydrant type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterHydrant.UnitType" /></label>
  <label>Address <wxp:AddressControl ID="uccAddress" runat="server" Bind="WaterHydrant.Address" /></label>
</wx:GroupBox>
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
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnNext" runat="server" Text="Next" Rule="OnNextFromCreateAsset" />
  <wx:Button ID="btnFinish" runat="server" Text="Finish" Rule="FinishRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
