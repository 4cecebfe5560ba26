<%@ Control Language="C#" %>
<label>Low register <wx:AssetControl ID="ACInstalledLowReg" runat="server" Bind="BindedInstallableWaterMeter.LowRegister.AssetKey" Enabled="false" /></label>
<wx:TextTemplate ID="lblCreateLowRegister" runat="server" Text="Create low register" Rule="OnCreateLowRegister" Visible="false" />
<label>High register <wx:AssetControl ID="ACInstalledHighReg" runat="server" Bind="BindedInstallableWaterMeter.HighRegister.AssetKey" Enabled="false" /></label>
<wx:TextTemplate ID="lblCreateHighRegister" runat="server" Text="Create high register" Rule="OnCreateHighRegister" Visible="false" />
