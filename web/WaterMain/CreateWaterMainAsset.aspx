<%@ Page Language="C#" Inherits="Welririx.AssetManagement.Water.CreateWaterMainAsset" %>
<html>
<head runat="server"><title>Create Water Main</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Main">
  <label>From <wx:AssetControl ID="ACMainFrom" runat="server" Bind="WaterMain.UnitIDAsset" TypeBind="WaterMain.UnitIDType" Required="true" /></label>
  <label>To <wx:AssetControl ID="ACMainTo" runat="server" Bind="WaterMain.UnitID2Asset" TypeBind="WaterMain.UnitID2Type" Required="true" /></label>
  <label>Parallel line number <wx:EditBox ID="EBParLineNo" runat="server" Bind="WaterMain.ParallelLineNumber" /></label>
  <label>Description <wx:EditBox ID="EBAssetDescription" runat="server" Bind="WaterMain.UnitDesc" /></label>
  <label>Address <wxp:AddressControl ID="uccAddress" runat="server" Bind="WaterMain.Address" /></label>
</wx:GroupBox>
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
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnNext" runat="server" Text="Next" Rule="OnNextFromCreateAsset" />
  <wx:Button ID="btnFinish" runat="server" Text="Finish" Rule="FinishRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
