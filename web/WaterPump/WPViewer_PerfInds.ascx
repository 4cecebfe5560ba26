<%@ Control Language="C#" %>
<label>Performance indicators <wx:EditBox ID="EBPerformance" runat="server" Bind="WaterPump.PerformanceIndicators" TextMode="MultiLine" Rows="4" Columns="60" /></label>
