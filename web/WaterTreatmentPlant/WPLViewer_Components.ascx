<%@ Control Language="C#" %>
<wx:Grid ID="gdComponents" runat="server" Bind="WaterTreatmentPlant.WPLLinkComponents" KeyField="ComponentType" InlineEdit="true" Selectable="true" DeleteRule="DeleteGridData">
  <wx:GridColumn ID="gcComponentType" runat="server" HeaderText="Component type" Field="ComponentType" />
</wx:Grid>
