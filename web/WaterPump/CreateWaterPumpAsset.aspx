<%@ Page Language="C#" Inherits="Welririx.AssetManagement.Water.CreateWaterPumpAsset" %>
<html>
<head runat="server"><title>Create Water Pump</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Pump">
  <label>Unit ID <wx:EditBox ID="EBUnitID" runat="server" Bind="WaterPump.ID" Required="true" /></label>
  <label>Description <wx:EditBox ID="EBAssetDescription" runat="server" Bind="WaterPump.Description" /></label>
  <label>Address <wxp:AddressControl ID="uccAddress" runat="server" Bind="WaterPump.Address" /></label>
</wx:GroupBox>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Location">
  <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterPump.Area" /></label>
  <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterPump.SubArea" /></label>
  <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterPump.District" /></label>
  <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterPump.Location" /></label>
  <label>Map number <wx:EditBox ID="EBMapNumber" runat="server" Bind="WaterPump.MapNumber" /></label>
  <label>Parcel <wx:EditBox ID="EBParcel" runat="server" Bind="WaterPump.Parcel" /></label>
  <label>X <wx:EditBox ID="EBXCoordinate" runat="server" Bind="WaterPump.XCoordinate" /></label>
  <label>Y <wx:EditBox ID="EBYCoordinate" runat="server" Bind="WaterPump.YCoordinate" /></label>
  <label>Z <wx:EditBox ID="EBZCoordinate" runat="server" Bind="WaterPump.ZCoordinate" /></label>
  <label>Position <wx:EditBox ID="EBPosition" runat="server" Bind="WaterPump.Position" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NBCreateAsset" runat="server">
  <wx:Button ID="btnNext" runat="server" Text="Next" Rule="OnNextFromCreateAsset" />
  <wx:Button ID="btnFinish" runat="server" Text="Finish" Rule="PreSaveRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
