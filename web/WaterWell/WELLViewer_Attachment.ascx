<%@ Control Language="C#" %>
<label>Attachment <wx:EditBox ID="EBAttachment" runat="server" Bind="WaterWell.Attachment" /></label>
