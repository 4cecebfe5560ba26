<%@ Page Language="C#" Inherits="Welririx.AssetManagement.Water.WaterMeterSummaryInfoViewer" %>
<html>
<head runat="server"><title>Water Meter Summary</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupArea ID="gaSummaryViewer" runat="server">
  <label>Meter <wx:EditBox ID="EBUnitID" runat="server" Bind="WaterMeter.ID" ReadOnly="true" /></label>
  <label>Meter type <wx:EditBox ID="ebMeterType" runat="server" Bind="WaterMeter.UnitType" ReadOnly="true" /></label>
  <label>Configuration <wx:EditBox ID="ebConfiguration" runat="server" ReadOnly="true" /></label>
  <p><wx:Label ID="lblRegister" runat="server" Text="Register" />: <wx:Label ID="lblLowRegisterID" runat="server" Bind="WaterMeter.LowRegister.ID" />
    <wx:Label ID="lblLowRegisterNumberOfDials" runat="server" Text="dials" /></p>
  <p><wx:Label ID="lblHighRegister" runat="server" Text="High Register" /> <wx:Label ID="lblHighRegisterID" runat="server" Bind="WaterMeter.HighRegister.ID" />
    <wx:Label ID="lblHighRegisterNumberOfDials" runat="server" Text="dials" /> <wx:EditBox ID="ebHighRegisterNumberOfDials" runat="server" Bind="WaterMeter.HighRegister.NumberOfDials" ReadOnly="true" /></p>
</wx:GroupArea>
<h3>Readings</h3>
<wx:Grid ID="gridReading" runat="server" SelectRule="OnEditMeterReading" Selectable="true" DeleteRule="OnDeleteMeterReading">
  <wx:GridColumn ID="gcReadingDate" runat="server" HeaderText="Read on" />
  <wx:GridColumn ID="gcReadBy" runat="server" HeaderText="Read by" />
  <wx:GridColumn ID="gcSource" runat="server" HeaderText="Source" />
  <wx:GridColumn ID="gcHighReading" runat="server" HeaderText="High Reading" HideAlways="true" />
  <wx:GridColumn ID="gcReading" runat="server" HeaderText="Reading" />
  <wx:GridColumn ID="gcUsage" runat="server" HeaderText="Usage" />
  <wx:GridColumn ID="gcBillable" runat="server" HeaderText="Billable" />
  <wx:GridColumn ID="gcEstimate" runat="server" HeaderText="Estimate" />
  <wx:GridColumn ID="gcFieldNotes" runat="server" HeaderText="Notes" />
</wx:Grid>
<wx:NavigationBar ID="navWaterMeterSummaryInfo" runat="server">
  <wx:Button ID="btnAddReading" runat="server" Text="New meter reading" Rule="OnAddMeterReading" />
  <wx:Button ID="btnMeter" runat="server" Text="Meter" Rule="OpenWaterMeterInfoViewerApplet" />
  <wx:Button ID="btnRegister" runat="server" Text="Register" Rule="OpenWaterRegisterInfoViewerApplet" />
  <wx:Button ID="btnHighRegister" runat="server" Text="High register" Rule="OpenHighWaterRegisterInfoViewerApplet" />
  <wx:Button ID="btnNext" runat="server" Text="Next" Rule="InfoNextButtonClicked" />
  <wx:Button ID="btnClose" runat="server" Text="Close" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
