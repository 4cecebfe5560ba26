<%@ Page Language="C#" Inherits="Welririx.AssetManagement.Water.CreateWaterMiscellaneousAsset" %>
<html>
<head runat="server"><title>Create Water Miscellaneous</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Miscellaneous">
  <label>Unit ID <wx:EditBox ID="EBUnitID" runat="server" Bind="WaterMiscellaneous.ID" Required="true" /></label>
  <label>Description <wx:EditBox ID="EBAssetDescription" runat="server" Bind="WaterMiscellaneous.Description" /></label>
  <label>Address <wxp:AddressControl ID="uccAddress" runat="server" Bind="WaterMiscellaneous.Address" /></label>
</wx:GroupBox>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Location">
  <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterMiscellaneous.Area" /></label>
  <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterMiscellaneous.SubArea" /></label>
  <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterMiscellaneous.District" /></label>
  <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterMiscellaneous.Location" /></label>
  <label>Map number <wx:EditBox ID="EBMapNumber" runat="server" Bind="WaterMiscellaneous.MapNumber" /></label>
  <label>Parcel <wx:EditBox ID="EBParcel" runat="server" Bind="WaterMiscellaneous.Parcel" /></label>
  <label>X <wx:EditBox ID="EBXCoordinate" runat="server" Bind="WaterMiscellaneous.XCoordinate" /></label>
  <label>Y <wx:EditBox ID="EBYCoordinate" runat="server" Bind="WaterMiscellaneous.YCoordinate" /></label>
  <label>Z <wx:EditBox ID="EBZCoordinate" runat="server" Bind="WaterMiscellaneous.ZCoordinate" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NBCreateAsset" runat="server">
  <wx:Button ID="btnNext" runat="server" Text="Next" Rule="OnNextFromCreateAsset" />
  <wx:Button ID="btnFinish" runat="server" Text="Finish" Rule="FinishRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
