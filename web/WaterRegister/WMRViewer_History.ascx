<%@ Control Language="C#" %>
<label>Expires <wx:EditBox ID="EBExpireDate" runat="server" Bind="WaterMeterRegister.ExpireDate" /></label>
<label>Expired by <wx:EditBox ID="EBExpiredBy" runat="server" Bind="WaterMeterRegister.ExpiredBy" /></label>
