<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WMSViewer_Attachment" %>
<label>Attachments <wx:AttachmentsCtl ID="acAssetAttachment" runat="server" Bind="WaterMiscellaneous.Attachment" /></label>
