<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Add Water Storage Unit</title></head>
<body>
<form id="form1" runat="server">
<p>Unit ID <wx:Label ID="lbUnitID" runat="server" Bind="WaterStorageUnit.ID" /></p>
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Structural">
  <label>Storage unit type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterStorageUnit.UnitType" /></label>
  <label>Manufacturer <wx:EditBox ID="ebManufacturer" runat="server" Bind="WaterStorageUnit.Manufacturer" /></label>
  <label>Model number <wx:EditBox ID="EBModelNumber" runat="server" Bind="WaterStorageUnit.ModelNumber" /></label>
  <label>Serial number <wx:EditBox ID="EBSerialNumber" runat="server" Bind="WaterStorageUnit.SerialNumber" /></label>
  <label>Pressure zone <wx:EditBox ID="EBPressureZone" runat="server" Bind="WaterStorageUnit.PressureZone" /></label>
  <label>Diameter <wx:EditBox ID="EBDiameter" runat="server" Bind="WaterStorageUnit.Diameter" /></label>
  <wx:DropDownBox ID="ddbDiameterUOM" runat="server" Bind="WaterStorageUnit.DiameterUOM" />
  <label>Height <wx:EditBox ID="EBHeight" runat="server" Bind="WaterStorageUnit.Height" /></label>
  <wx:DropDownBox ID="ddbHeightUOM" runat="server" Bind="WaterStorageUnit.HeightUOM" />
  <label>Thickness <wx:EditBox ID="EBThickness" runat="server" Bind="WaterStorageUnit.Thickness" /></label>
  <wx:DropDownBox ID="ddbThicknessUOM" runat="server" Bind="WaterStorageUnit.ThicknessUOM" />
  <label>Depth <wx:EditBox ID="EBDepth" runat="server" Bind="WaterStorageUnit.Depth" /></label>
  <wx:DropDownBox ID="ddbDepthUOM" runat="server" Bind="WaterStorageUnit.DepthUOM" />
  <label>Capacity <wx:EditBox ID="EBCapacity" runat="server" Bind="WaterStorageUnit.Capacity" /></label>
  <wx:DropDownBox ID="ddbCapacityUOM" runat="server" Bind="WaterStorageUnit.CapacityUOM" />
  <label>Water level <wx:EditBox ID="EBWaterLevel" runat="server" Bind="WaterStorageUnit.WaterLevel" /></label>
  <wx:DropDownBox ID="ddbWaterLevelUOM" runat="server" Bind="WaterStorageUnit.WaterLevelUOM" />
  <label>Ground elevation <wx:EditBox ID="EBGroundElev" runat="server" Bind="WaterStorageUnit.GroundElev" /></label>
  <wx:DropDownBox ID="ddbGroundElevUOM" runat="server" Bind="WaterStorageUnit.GroundElevUOM" />
  <label>Overflow elevation <wx:EditBox ID="EBOverflowElev" runat="server" Bind="WaterStorageUnit.OverflowElev" /></label>
  <wx:DropDownBox ID="ddbOverflowElevUOM" runat="server" Bind="WaterStorageUnit.OverflowElevUOM" />
</wx:GroupBox>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Associated">
  <label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterStorageUnit.InstalledDate" /></label>
  <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterStorageUnit.ServiceStatus" /></label>
  <label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterStorageUnit.Ownership" /></label>
  <label>As built <wx:EditBox ID="EBAsBuilt" runat="server" Bind="WaterStorageUnit.AsBuilt" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NBAddAsset" runat="server">
  <wx:Button ID="btnFinish" runat="server" Text="Finish" Rule="FinishRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
