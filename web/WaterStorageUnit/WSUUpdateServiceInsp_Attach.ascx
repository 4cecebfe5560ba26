<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WSUUpdateServiceInsp_Attach" %>
<label>Attachments <wx:AttachmentsCtl ID="AttachmentsCtl1" runat="server" Bind="ServiceInsp.Attachments" /></label>
