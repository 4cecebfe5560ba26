<%@ Control Language="C#" %>
<label>Register <wx:AssetControl ID="ACInstalledLowReg" runat="server" Bind="BindedInstallableWaterMeter.LowRegister.AssetKey" Enabled="false" /></label>
<wx:TextTemplate ID="lblCreateRegister" runat="server" Text="Create register" Rule="OnCreateLowRegister" Visible="false" />
