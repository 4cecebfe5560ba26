<%@ Control Language="C#" %>
<label>Performance indicators <wx:EditBox ID="EBPerfInds" runat="server" TextMode="MultiLine" Rows="4" Columns="60" Bind="WaterValve.PerformanceIndicators" /></label>
