<%@ Control Language="C#" %>
<label>Low register <wx:AssetControl ID="ACInstalledLowReg" runat="server" Bind="WaterMeter.LowRegister.AssetKey" Enabled="false" /></label>
<label>High register <wx:AssetControl ID="ACInstalledHighReg" runat="server" Bind="WaterMeter.HighRegister.AssetKey" Enabled="false" /></label>
