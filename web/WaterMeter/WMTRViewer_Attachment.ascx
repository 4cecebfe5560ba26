<%@ Control Language="C#" %>
<label>Attachment <wx:EditBox ID="EBAttachment" runat="server" Bind="WaterMeter.Attachment" /></label>
