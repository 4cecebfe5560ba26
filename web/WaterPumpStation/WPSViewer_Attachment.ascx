<%@ Control Language="C#" %>
<label>Attachments <wx:AttachmentsCtl ID="acAssetAttachment" runat="server" Bind="WaterPumpStation.Attachment" /></label>
