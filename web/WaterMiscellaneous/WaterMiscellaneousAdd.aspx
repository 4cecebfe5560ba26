<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Add Water Miscellaneous</title></head>
<body>
<form id="form1" runat="server">
<p>Unit ID <wx:Label ID="lbUnitID" runat="server" Bind="WaterMiscellaneous.ID" /></p>
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Structural">
  <label>Type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterMiscellaneous.UnitType" /></label>
  <label>Manufacturer <wx:EditBox ID="ebManufacturer" runat="server" Bind="WaterMiscellaneous.Manufacturer" /></label>
  <label>Model number <wx:EditBox ID="EBModelNumber" runat="server" Bind="WaterMiscellaneous.ModelNumber" /></label>
  <label>Serial number <wx:EditBox ID="EBSerialNumber" runat="server" Bind="WaterMiscellaneous.SerialNumber" /></label>
  <label>Color <wx:EditBox ID="EBColor" runat="server" Bind="WaterMiscellaneous.Color" /></label>
  <label>Surface <wx:EditBox ID="EBSurface" runat="server" Bind="WaterMiscellaneous.Surface" /></label>
  <label>Condition <wx:EditBox ID="EBCondition" runat="server" Bind="WaterMiscellaneous.Condition" /></label>
  <label>Material <wx:EditBox ID="EBMaterial" runat="server" Bind="WaterMiscellaneous.Material" /></label>
  <label>Length <wx:EditBox ID="EBLength" runat="server" Bind="WaterMiscellaneous.Length" /></label>
  <wx:DropDownBox ID="ddbLengthUOM" runat="server" Bind="WaterMiscellaneous.LengthUOM" />
  <label>Width <wx:EditBox ID="EBWidth" runat="server" Bind="WaterMiscellaneous.Width" /></label>
  <wx:DropDownBox ID="ddbWidthUOM" runat="server" Bind="WaterMiscellaneous.WidthUOM" />
  <label>Height <wx:EditBox ID="EBHeight" runat="server" Bind="WaterMiscellaneous.Height" /></label>
  <wx:DropDownBox ID="ddbHeightUOM" runat="server" Bind="WaterMiscellaneous.HeightUOM" />
  <label>Diameter <wx:EditBox ID="EBDiameter" runat="server" Bind="WaterMiscellaneous.Diameter" /></label>
  <wx:DropDownBox ID="ddbDiameterUOM" runat="server" Bind="WaterMiscellaneous.DiameterUOM" />
  <label>Weight <wx:EditBox ID="EBWeight" runat="server" Bind="WaterMiscellaneous.Weight" /></label>
  <wx:DropDownBox ID="ddbWeightUOM" runat="server" Bind="WaterMiscellaneous.WeightUOM" />
  <label>Depth <wx:EditBox ID="EBDepth" runat="server" Bind="WaterMiscellaneous.Depth" /></label>
  <wx:DropDownBox ID="ddbDepthUOM" runat="server" Bind="WaterMiscellaneous.DepthUOM" />
  <label>Elevation <wx:EditBox ID="EBElevation" runat="server" Bind="WaterMiscellaneous.Elevation" /></label>
  <wx:DropDownBox ID="ddbElevationUOM" runat="server" Bind="WaterMiscellaneous.ElevationUOM" />
  <label>Pressure zone <wx:EditBox ID="EBPressureZone" runat="server" Bind="WaterMiscellaneous.PressureZone" /></label>
  <label>Average monthly usage <wx:EditBox ID="EBAverageMonthlyUsage" runat="server" Bind="WaterMiscellaneous.AverageMonthlyUsage" /></label>
  <label>Unit <wx:EditBox ID="EBAverageMonthlyUsageUOM" runat="server" Bind="WaterMiscellaneous.AverageMonthlyUsageUOM" /></label>
  <label>Total usage <wx:EditBox ID="EBTotalUsage" runat="server" Bind="WaterMiscellaneous.TotalUsage" /></label>
  <label>Unit <wx:EditBox ID="EBTotalUsageUOM" runat="server" Bind="WaterMiscellaneous.TotalUsageUOM" /></label>
</wx:GroupBox>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Associated">
  <label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterMiscellaneous.InstalledDate" /></label>
  <label>Expires <wx:EditBox ID="EBExpireDate" runat="server" Bind="WaterMiscellaneous.ExpireDate" /></label>
  <label>Expired by <wx:EditBox ID="EBExpiredBy" runat="server" Bind="WaterMiscellaneous.ExpiredBy" /></label>
  <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterMiscellaneous.ServiceStatus" /></label>
  <label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterMiscellaneous.Ownership" /></label>
  <label>As built <wx:EditBox ID="EBAsBuilt" runat="server" Bind="WaterMiscellaneous.AsBuilt" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NBAddAsset" runat="server">
  <wx:Button ID="btnFinish" runat="server" Text="Finish" Rule="FinishRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
