<%@ Control Language="C#" %>
<label>Comments <wx:EditBox ID="EBComments" runat="server" TextMode="MultiLine" Rows="5" Columns="60" Bind="WaterMeterComponent.Comments" /></label>
