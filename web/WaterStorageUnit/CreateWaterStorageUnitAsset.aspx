<%@ Page Language="C#" Inherits="Welririx.AssetManagement.Water.CreateWaterStorageUnitAsset" %>
<html>
<head runat="server"><title>Create Water Storage Unit</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Storage Unit">
  <label>Unit ID <wx:EditBox ID="EBUnitID" runat="server" Bind="WaterStorageUnit.ID" Required="true" /></label>
  <label>Description <wx:EditBox ID="EBAssetDescription" runat="server" Bind="WaterStorageUnit.Description" /></label>
  <label>Address <wxp:AddressControl ID="uccAddress" runat="server" Bind="WaterStorageUnit.Address" /></label>
</wx:GroupBox>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Location">
  <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterStorageUnit.Area" /></label>
  <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterStorageUnit.SubArea" /></label>
  <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterStorageUnit.District" /></label>
  <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterStorageUnit.Location" /></label>
  <label>Map number <wx:EditBox ID="EBMapNumber" runat="server" Bind="WaterStorageUnit.MapNumber" /></label>
  <label>Parcel <wx:EditBox ID="EBParcel" runat="server" Bind="WaterStorageUnit.Parcel" /></label>
  <label>X <wx:EditBox ID="EBXCoordinate" runat="server" Bind="WaterStorageUnit.XCoordinate" /></label>
  <label>Y <wx:EditBox ID="EBYCoordinate" runat="server" Bind="WaterStorageUnit.YCoordinate" /></label>
  <label>Z <wx:EditBox ID="EBZCoordinate" runat="server" Bind="WaterStorageUnit.ZCoordinate" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NBCreateAsset" runat="server">
  <wx:Button ID="btnNext" runat="server" Text="Next" Rule="OnNextFromCreateAsset" />
  <wx:Button ID="btnFinish" runat="server" Text="Finish" Rule="FinishRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
