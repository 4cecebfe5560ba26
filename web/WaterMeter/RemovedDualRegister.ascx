<%@ Control Language="C#" %>
<label><wx:CheckBox ID="chkInstallLowRegister" runat="server" Enabled="false" ChangeRule="OnLowRegisterSelected" ClearRule="OnLowRegisterDeselected" /> Exchange the low register</label>
<label>Low register <wx:AssetControl ID="ACRemovedLowReg" runat="server" Bind="BindedRemovableWaterMeter.LowRegister.AssetKey" Enabled="false" /></label>
<label><wx:CheckBox ID="chkInstallHighRegister" runat="server" Enabled="false" ChangeRule="OnHighRegisterSelected" ClearRule="OnHighRegisterDeselected" /> Exchange the high register</label>
<label>High register <wx:AssetControl ID="ACRemovedHighReg" runat="server" Bind="BindedRemovableWaterMeter.HighRegister.AssetKey" Enabled="false" /></label>
