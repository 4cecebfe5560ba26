<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Add Water Treatment Plant</title></head>
<body>
<form id="form1" runat="server">
<p>Unit ID <wx:Label ID="lbUnitID" runat="server" Bind="WaterTreatmentPlant.ID" /></p>
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Associated">
  <label>Plant type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterTreatmentPlant.UnitType" /></label>
  <label>Area size <wx:EditBox ID="EBAreaSize" runat="server" Bind="WaterTreatmentPlant.AreaSize" /></label>
  <wx:DropDownBox ID="ddbAreaSizeUOM" runat="server" Bind="WaterTreatmentPlant.AreaSizeUOM" />
  <label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterTreatmentPlant.InstalledDate" /></label>
  <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterTreatmentPlant.ServiceStatus" /></label>
  <label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterTreatmentPlant.Ownership" /></label>
  <label>As built <wx:EditBox ID="EBAsBuilt" runat="server" Bind="WaterTreatmentPlant.AsBuilt" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NBAddAsset" runat="server">
  <wx:Button ID="btnFinish" runat="server" Text="Finish" Rule="FinishRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
