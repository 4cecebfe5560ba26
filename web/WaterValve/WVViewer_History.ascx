<%@ Control Language="C#" %>
<label>Last exercised <wx:EditBox ID="EBLastExercised" runat="server" Bind="WaterValve.LastExercised" /></label>
<label>History <wx:EditBox ID="EBHistory" runat="server" TextMode="MultiLine" Rows="4" Columns="60" Bind="WaterValve.History" /></label>
