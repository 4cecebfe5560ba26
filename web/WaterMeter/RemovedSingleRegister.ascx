<%@ Control Language="C#" %>
<label><wx:CheckBox ID="chkInstallRegister" runat="server" Enabled="false" /> Exchange the register</label>
<label>Register <wx:AssetControl ID="ACRemovedReg" runat="server" Bind="BindedRemovableWaterMeter.LowRegister.AssetKey" Enabled="false" /></label>
