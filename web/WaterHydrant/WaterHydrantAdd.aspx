<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Add Water Hydrant</title></head>
<body>
<form id="form1" runat="server">
<p>Unit ID <wx:Label ID="lbUnitID" runat="server" Bind="WaterHydrant.ID" /></p>
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Structural">
  <label>Hydrant type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterHydrant.UnitType" /></label>
  <label>Height <wx:EditBox ID="EBHHeight" runat="server" Bind="WaterHydrant.Height" /></label>
  <wx:DropDownBox ID="ddbHeightUOM" runat="server" Bind="WaterHydrant.HeightUOM" />
  <label>Barrel size <wx:EditBox ID="EBBarrelSize" runat="server" Bind="WaterHydrant.BarrelSize" /></label>
  <wx:DropDownBox ID="ddbBarrelSizeUOM" runat="server" Bind="WaterHydrant.BarrelSizeUOM" />
  <label>Outlet sizes <wx:EditBox ID="EBOutletSize1" runat="server" Bind="WaterHydrant.OutletSize1" />
    <wx:EditBox ID="EBOutletSize2" runat="server" Bind="WaterHydrant.OutletSize2" />
    <wx:EditBox ID="EBOutletSize3" runat="server" Bind="WaterHydrant.OutletSize3" />
    <wx:EditBox ID="EBOutletSize4" runat="server" Bind="WaterHydrant.OutletSize4" /></label>
  <wx:DropDownBox ID="ddbOutletSizeUOM" runat="server" Bind="WaterHydrant.OutletSizeUOM" />
  <label>Paint color <wx:EditBox ID="EBPaintColor" runat="server" Bind="WaterHydrant.PaintColor" /></label>
  <label>Paint type <wx:EditBox ID="EBPaintType" runat="server" Bind="WaterHydrant.PaintType" /></label>
  <label>Pressure zone <wx:EditBox ID="EBPressureZone" runat="server" Bind="WaterHydrant.PressureZone" /></label>
  <label>Manufacturer <wx:EditBox ID="ebManufacturer" runat="server" Bind="WaterHydrant.Manufacturer" /></label>
  <label>Model number <wx:EditBox ID="EBModelNo" runat="server" Bind="WaterHydrant.ModelNumber" /></label>
  <label>Serial number <wx:EditBox ID="EBSerialNo" runat="server" Bind="WaterHydrant.SerialNumber" /></label>
  <label>Obstruction <wx:EditBox ID="EBObstruction" runat="server" Bind="WaterHydrant.Obstruction" /></label>
  <label>Packing <wx:EditBox ID="EBPacking" runat="server" Bind="WaterHydrant.Packing" /></label>
  <label>Feeder type <wx:EditBox ID="EBFeederType" runat="server" Bind="WaterHydrant.FeederType" /></label>
  <label>Feeder length <wx:EditBox ID="EBFeederLength" runat="server" Bind="WaterHydrant.FeederLength" /></label>
  <wx:DropDownBox ID="ddbFeederLengthUOM" runat="server" Bind="WaterHydrant.FeederLengthUOM" />
  <label>Feeder diameter <wx:EditBox ID="EBFeederDiameter" runat="server" Bind="WaterHydrant.FeederDiameter" /></label>
  <wx:DropDownBox ID="ddbFeederDiameterUOM" runat="server" Bind="WaterHydrant.FeederDiameterUOM" />
</wx:GroupBox>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Associated">
  <label>Water main <wx:AssetControl ID="ACWaterMain" runat="server" Bind="WaterHydrant.MainLine" AssetType="41" /></label>
  <label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterHydrant.InstalledDate" /></label>
  <label>Expires <wx:EditBox ID="EBExpireDate" runat="server" Bind="WaterHydrant.ExpireDate" /></label>
  <label>Expired by <wx:EditBox ID="EBExpiredBy" runat="server" Bind="WaterHydrant.ExpiredBy" /></label>
  <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterHydrant.ServiceStatus" /></label>
  <label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterHydrant.Ownership" /></label>
  <label>As built <wx:EditBox ID="EBAsBuilt" runat="server" Bind="WaterHydrant.AsBuilt" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NBAddAsset" runat="server">
  <wx:Button ID="btnFinish" runat="server" Text="Finish" Rule="FinishRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
