<%@ Control Language="C#" %>
<label>Expires <wx:EditBox ID="EBExpireDate" runat="server" Bind="WaterMeterComponent.ExpireDate" /></label>
<label>Expired by <wx:EditBox ID="EBExpiredBy" runat="server" Bind="WaterMeterComponent.ExpiredBy" /></label>
