<%@ Control Language="C#" %>
<label>Attachment <wx:EditBox ID="EBAttachment" runat="server" Bind="WaterStorageUnit.Attachment" /></label>
