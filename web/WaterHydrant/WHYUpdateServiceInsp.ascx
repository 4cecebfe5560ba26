<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WHYUpdateServiceInsp" %>
<h1>Water Hydrant Inspection</h1>
<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Inspection">
  <label>Number <wx:EditBox ID="ebInspKey" runat="server" Bind="ServiceInsp.InspectionNumber" ReadOnly="true" /></label>
  <label>Inspection type <wx:EditBox ID="inspTypeEditBox" runat="server" Bind="ServiceInsp.InspectionTypeCode" ReadOnly="true" /></label>
  <wx:Button ID="infoButton" runat="server" Text="Instructions" Rule="OpenInstructionRule" />
  <label>Water Hydrant <wx:AssetControl ID="ACAsset" runat="server" Bind="ServiceInsp.AssetKey" ReadOnly="true" /></label>
  <label>Length <wx:EditBox ID="assetLengthEditBox" runat="server" Bind="ServiceInsp.AssetLength" /></label>
  <wx:DropDownBox ID="ddbLengthUOM" runat="server" Bind="ServiceInsp.LengthUOM" />
  <label>Width <wx:EditBox ID="assetWidthEditBox" runat="server" Bind="ServiceInsp.AssetWidth" /></label>
  <wx:DropDownBox ID="ddbWidthUOM" runat="server" Bind="ServiceInsp.WidthUOM" />
</wx:GroupBox>
<wx:TabPane ID="tpInspection" runat="server">
  <wx:TabPage ID="tpInfo" runat="server" Title="Information" Method="SwapRule_Information" />
  <wx:TabPage ID="tpSchedules" runat="server" Title="Schedules" Method="SwapRule_Schedules" />
  <wx:TabPage ID="tpComments" runat="server" Title="Comments" Method="SwapRule_Comments" />
  <wx:TabPage ID="tpAttach" runat="server" Title="Attachments" Method="SwapRule_Attachments" />
  <wx:TabPage ID="tpSafety" runat="server" Title="Safety" Method="SwapRule_Safety" />
  <wx:TabPage ID="tpUsage" runat="server" Title="Usage" Method="SwapRule_Usage" />
</wx:TabPane>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Observations">
  <wx:Grid ID="gdObservations" runat="server">
    <wx:GridColumn ID="gcObsCode" runat="server" HeaderText="Observation" Field="ObservationCode" />
    <wx:GridColumn ID="gcObsDesc" runat="server" HeaderText="Description" Field="Description" />
    <wx:GridColumn ID="gcSeverity" runat="server" HeaderText="Severity" Field="SeverityCode" />
    <wx:GridColumn ID="gcCompType" runat="server" HeaderText="Component type" Field="ComponentType" />
  </wx:Grid>
</wx:GroupBox>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnAddObs" runat="server" Text="Add observation" Rule="CreateObservationRule" />
  <wx:Button ID="btnUpdate" runat="server" Text="Update" Rule="DefaultUpdateRule" />
  <wx:Button ID="btnClose" runat="server" Text="Close" Rule="DefaultCancelRule" />
</wx:NavigationBar>
