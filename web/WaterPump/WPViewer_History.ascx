<%@ Control Language="C#" %>
<label>History <wx:EditBox ID="EBHistory" runat="server" Bind="WaterPump.History" TextMode="MultiLine" Rows="4" Columns="60" /></label>
