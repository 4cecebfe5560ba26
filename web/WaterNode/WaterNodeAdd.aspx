<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Add Water Node</title></head>
<body>
<form id="form1" runat="server">
<p>Unit ID <wx:Label ID="lbUnitID" runat="server" Bind="WaterNode.ID" /></p>
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Structural">
  <label>Node type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterNode.UnitType" /></label>
  <label>Manufacturer <wx:EditBox ID="ebManufacturer" runat="server" Bind="WaterNode.Manufacturer" /></label>
  <label>Model number <wx:EditBox ID="EBModelNumber" runat="server" Bind="WaterNode.ModelNumber" /></label>
  <label>Serial number <wx:EditBox ID="EBSerialNumber" runat="server" Bind="WaterNode.SerialNumber" /></label>
  <label>From endpoint <wx:EditBox ID="EBFromEndpoint" runat="server" Bind="WaterNode.FromEndpoint" /></label>
  <label>Distance from endpoint <wx:EditBox ID="EBDistanceFromEndpoint" runat="server" Bind="WaterNode.DistanceFromEndpoint" /></label>
  <wx:DropDownBox ID="ddbDistanceFromEndpointUOM" runat="server" Bind="WaterNode.DistanceFromEndpointUOM" />
  <label>Pressure zone <wx:EditBox ID="EBPressureZone" runat="server" Bind="WaterNode.PressureZone" /></label>
</wx:GroupBox>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Associated">
  <label>Installed <wx:EditBox ID="EBInstalledDate" runat="server" Bind="WaterNode.InstalledDate" /></label>
  <label>Service status <wx:EditBox ID="EBServiceStatus" runat="server" Bind="WaterNode.ServiceStatus" /></label>
  <label>Ownership <wx:EditBox ID="EBOwnership" runat="server" Bind="WaterNode.Ownership" /></label>
  <label>As built <wx:EditBox ID="EBAsBuilt" runat="server" Bind="WaterNode.AsBuilt" /></label>
</wx:GroupBox>
<wx:NavigationBar ID="NBAddAsset" runat="server">
  <wx:Button ID="btnFinish" runat="server" Text="Finish" Rule="FinishRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
