<%@ Page Language="C#" Inherits="Welririx.AssetManagement.Water.WaterMainInfoViewer" %>
<html>
<head runat="server"><title>Water Main</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Water Main">
  <label>From <wx:AssetControl ID="ACMainFrom" runat="server" Bind="WaterMain.UnitIDAsset" TypeBind="WaterMain.UnitIDType" Required="true" /></label>
  <label>To <wx:AssetControl ID="ACMainTo" runat="server" Bind="WaterMain.UnitID2Asset" TypeBind="WaterMain.UnitID2Type" Required="true" /></label>
  <label>Parallel line number <wx:EditBox ID="EBParLineNo" runat="server" Bind="WaterMain.ParallelLineNumber" /></label>
  <label>Description <wx:EditBox ID="EBAssetDescription" runat="server" Bind="WaterMain.UnitDesc" /></label>
  <label>Address <wxp:AddressControl ID="uccAddress" runat="server" Bind="WaterMain.Address" /></label>
  <label>Inlet depth <wx:EditBox ID="EBInletDepth" runat="server" Bind="WaterMain.InletDepth" /></label>
</wx:GroupBox>
<wx:TabPane ID="TPViewer" runat="server">
  <wx:TabPage ID="tabLocation" runat="server" Title="Location" Method="Rule_swpLocation" />
  <wx:TabPage ID="tabStructural" runat="server" Title="Structural" Method="Rule_swpStructural" />
  <wx:TabPage ID="tabAssociated" runat="server" Title="Associated" Method="Rule_swpAssociated" />
  <wx:TabPage ID="tabAffectedWaterMains" runat="server" Title="Affected Mains" Method="Rule_swpAffectedWaterMains" />
  <wx:TabPage ID="tabShutOffValves" runat="server" Title="Shut-off Valves" Method="Rule_swpShutOffValves" />
  <wx:TabPage ID="tabStorageUnits" runat="server" Title="Storage Units" Method="Rule_swpStorageUnits" />
  <wx:TabPage ID="tabServiceConnections" runat="server" Title="Service Connections" Method="Rule_swpServiceConnections" />
  <wx:TabPage ID="tabAffectedHydrants" runat="server" Title="Affected Hydrants" Method="Rule_swpAffectedHydrants" />
  <wx:TabPage ID="tabAffectedCriticalServices" runat="server" Title="Critical Services" Method="Rule_swpAffectedCriticalServices" />
  <wx:TabPage ID="tabAttach" runat="server" Title="Attachments" Method="Rule_swpAttach" />
  <wx:TabPage ID="tabComments" runat="server" Title="Comments" Method="Rule_swpComments" />
</wx:TabPane>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="button1" runat="server" Text="Previous" Rule="InfoPreviousButtonClicked" />
  <wx:Button ID="button2" runat="server" Text="Next" Rule="InfoNextButtonClicked" />
  <wx:Button ID="button3" runat="server" Text="Update" Rule="DefaultUpdateRule" />
  <wx:Button ID="btnCreateInsp" runat="server" Text="New inspection" Rule="CreateServiceInspRule" />
  <wx:Button ID="btnCreateCondInsp" runat="server" Text="New condition inspection" Rule="CreateConditionInspRule" />
  <wx:Button ID="button4" runat="server" Text="Close" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
