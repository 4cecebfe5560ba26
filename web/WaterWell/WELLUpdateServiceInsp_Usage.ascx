<%@ Control Language="C#" %>
<wx:Grid ID="gdUsage" runat="server">
  <wx:GridColumn ID="gcResource" runat="server" HeaderText="Resource" Field="Resource" />
  <wx:GridColumn ID="gcHours" runat="server" HeaderText="Hours" Field="Hours" />
</wx:Grid>
<label>Resource <wx:EditBox ID="ebUsageResource" runat="server" /></label>
<label>Hours <wx:EditBox ID="ebUsageHours" runat="server" /></label>
<wx:Button ID="btnAddUsage" runat="server" Text="Add usage" Rule="AddResourceUsageRule" />
