<%@ Control Language="C#" %>
<label>Expires <wx:EditBox ID="EBExpireDate" runat="server" Bind="WaterMeter.ExpireDate" /></label>
<label>Expired by <wx:EditBox ID="EBExpiredBy" runat="server" Bind="WaterMeter.ExpiredBy" /></label>
