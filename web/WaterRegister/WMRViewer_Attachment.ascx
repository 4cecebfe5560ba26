<%@ Control Language="C#" %>
<label>Attachment <wx:EditBox ID="EBAttachment" runat="server" Bind="WaterMeterRegister.Attachment" /></label>
