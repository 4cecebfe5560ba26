<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.InfoViewerPage" %>
<html>
<head runat="server"><title>Water Well</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Well">
  <label>Unit ID <wx:EditBox ID="EBUnitID" runat="server" Bind="WaterWell.ID" Required="true" /></label>
  <label>Description <wx:EditBox ID="EBAssetDescription" runat="server" Bind="WaterWell.Description" /></label>
  <label>Address <wxp:AddressControl ID="uccAddress" runat="server" Bind="WaterWell.Address" /></label>
</wx:GroupBox>
<wx:TabPane ID="TPViewer" runat="server">
  <wx:TabPage ID="tabLocation" runat="server" Title="Location" Method="Rule_swpLocation" />
  <wx:TabPage ID="tabStructural" runat="server" Title="Structural" Method="Rule_swpStructural" />
  <wx:TabPage ID="tabAssociated" runat="server" Title="Associated" Method="Rule_swpAssociated" />
  <wx:TabPage ID="tabAttach" runat="server" Title="Attachments" Method="Rule_swpAttach" />
  <wx:TabPage ID="tabComments" runat="server" Title="Comments" Method="Rule_swpComments" />
</wx:TabPane>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="button1" runat="server" Text="Previous" Rule="InfoPreviousButtonClicked" />
  <wx:Button ID="button2" runat="server" Text="Next" Rule="InfoNextButtonClicked" />
  <wx:Button ID="button3" runat="server" Text="Update" Rule="DefaultUpdateRule" />
  <wx:Button ID="button4" runat="server" Text="Close" Rule="DefaultCancelRule" />
  <wx:Button ID="btnCreateInsp" runat="server" Text="New inspection" Rule="CreateServiceInspRule" />
</wx:NavigationBar>
</form>
</body>
</html>
