<%@ Page Language="C#" Inherits="Welririx.AssetManagement.Water.WaterRegisterInfoViewer" %>
<html>
<head runat="server"><title>Water Meter Register</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Meter Register">
  <label>Unit ID <wx:EditBox ID="EBUnitID" runat="server" Bind="WaterMeterRegister.ID" Required="true" /></label>
  <label>Description <wx:EditBox ID="EBAssetDescription" runat="server" Bind="WaterMeterRegister.UnitDesc" /></label>
  <label>Address <wxp:AddressControl ID="uccAddress" runat="server" Bind="WaterMeterRegister.Address" /></label>
  <label>Position <wx:EditBox ID="EBPosition" runat="server" Bind="WaterMeterRegister.Position" /></label>
</wx:GroupBox>
<wx:TabPane ID="TPViewer" runat="server">
  <wx:TabPage ID="tabLocation" runat="server" Title="Location" Method="Rule_swpLocation" />
  <wx:TabPage ID="tabAssociated" runat="server" Title="Associated" Method="Rule_swpAssociated" />
  <wx:TabPage ID="tabNamePlate" runat="server" Title="Name Plate" Method="Rule_swpNamePlate" />
  <wx:TabPage ID="tabPerfInds" runat="server" Title="Performance" Method="Rule_swpPerfInds" />
  <wx:TabPage ID="tabHistory" runat="server" Title="History" Method="Rule_swpHistory" />
  <wx:TabPage ID="tabAttach" runat="server" Title="Attachments" Method="Rule_swpAttach" />
  <wx:TabPage ID="tabComments" runat="server" Title="Comments" Method="Rule_swpComments" />
  <wx:TabPage ID="tabMeterAssets" runat="server" Title="Meters" Method="Rule_swpMeterAssets" />
</wx:TabPane>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="button1" runat="server" Text="Previous" Rule="InfoPreviousButtonClicked" />
  <wx:Button ID="button2" runat="server" Text="Next" Rule="InfoNextButtonClicked" />
  <wx:Button ID="button3" runat="server" Text="Update" Rule="PreUpdateRule" />
  <wx:Button ID="button4" runat="server" Text="Close" Rule="DefaultCancelRule" />
  <wx:Button ID="btnCreateInsp" runat="server" Text="New inspection" Rule="CreateServiceInspRule" />
</wx:NavigationBar>
</form>
</body>
</html>
