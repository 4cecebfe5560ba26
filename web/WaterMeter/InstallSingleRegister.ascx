<%@ Control Language="C#" %>
<label>Register <wx:AssetControl ID="ACInstallRegister" runat="server" Bind="WaterMeter.LowRegister.AssetKey" Enabled="false" /></label>
