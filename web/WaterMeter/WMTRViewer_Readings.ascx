<%@ Control Language="C#" %>
<wx:Button ID="btnAddReading" runat="server" Text="New meter reading" Rule="OnAddMeterReading" />
<wx:Grid ID="gridReading" runat="server" SelectRule="OnEditMeterReading" Selectable="true" DeleteRule="OnDeleteMeterReading">
  <wx:GridColumn ID="gcReadingDate" runat="server" HeaderText="Read on" />
  <wx:GridColumn ID="gcReadBy" runat="server" HeaderText="Read by" />
  <wx:GridColumn ID="gcSource" runat="server" HeaderText="Source" />
  <wx:GridColumn ID="gcReading" runat="server" HeaderText="Reading" />
  <wx:GridColumn ID="gcUsage" runat="server" HeaderText="Usage" />
  <wx:GridColumn ID="gcEstimate" runat="server" HeaderText="Estimate" />
  <wx:GridColumn ID="gcFieldNotes" runat="server" HeaderText="Notes" />
</wx:Grid>
