<%@ Control Language="C#" %>
<label>Attachments <wx:AttachmentsCtl ID="AttachmentsCtl1" runat="server" Bind="ServiceInsp.Attachments" /></label>
