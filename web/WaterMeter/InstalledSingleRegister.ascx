<%@ Control Language="C#" %>
<label>Register <wx:AssetControl ID="ACInstalledReg" runat="server" Bind="BindedInstallableWaterMeter.LowRegister.AssetKey" Enabled="false" /></label>
