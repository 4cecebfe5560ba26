<%@ Page Language="C#" Inherits="Welririx.AssetManagement.Water.CreateWaterBackflowAsset" %>
<html>
<head runat="server"><title>Create Water Backflow Preventer</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Backflow Preventer">
  <label>Unit ID <wx:EditBox ID="EBUnitID" runat="server" Bind="WaterBackflowPreventer.ID" Required="true" /></label>
  <label>Description <wx:EditBox ID="EBAssetDescription" runat="server" Bind="WaterBackflowPreventer.Description" /></label>
  <label>Address <wxp:AddressControl ID="uccAddress" runat="server" Bind="WaterBackflowPreventer.Address" /></label>
</wx:GroupBox>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Location">
  <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterBackflowPreventer.Area" /></label>
  <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterBackflowPreventer.SubArea" /></label>
  <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterBackflowPreventer.District" /></label>
  <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterBackflowPreventer.Location" /></label>
  <label>Map number <wx:EditBox ID="EBMapNumber" runat="server" Bind="WaterBackflowPreventer.MapNumber" /></label>
  <label>Parcel <wx:EditBox ID="EBParcel" runat="server" Bind="WaterBackflowPreventer.Parcel" /></label>
  <label>X <wx:EditBox ID="EBXCoordinate" runat="server" Bind="WaterBackflowPreventer.XCoordinate" /></label>
  <label>Y <wx:EditBox ID="EBYCoordinate" runat="server" Bind="WaterBackflowPreventer.YCoordinate" /></label>
  <label>Z <wx:EditBox ID="EBZCoordinate" runat="server" Bind="WaterBackflowPreventer.ZCoordinate" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NBCreateAsset" runat="server">
  <wx:Button ID="btnNext" runat="server" Text="Next" Rule="OnNextFromCreateAsset" />
  <wx:Button ID="btnFinish" runat="server" Text="Finish" Rule="FinishRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
