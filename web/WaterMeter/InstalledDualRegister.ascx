<%@ Control Language="C#" %>
<label>Low register <wx:AssetControl ID="ACInstalledLowReg" runat="server" Bind="BindedInstallableWaterMeter.LowRegister.AssetKey" Enabled="false" /></label>
<label>High register <wx:AssetControl ID="ACInstalledHighReg" runat="server" Bind="BindedInstallableWaterMeter.HighRegister.AssetKey" Enabled="false" /></label>
