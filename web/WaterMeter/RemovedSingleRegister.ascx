<%@ Control Language="C#" %>
<label><wx:CheckBox ID="chkInstallRegister" runat="server" Enabled="false" ChangeRule="OnSingleRegisterSelected" ClearRule="OnSingleRegisterDeselected" /> Exchange the register</label>
<label>Register <wx:AssetControl ID="ACRemovedReg" runat="server" Bind="BindedRemovableWaterMeter.LowRegister.AssetKey" Enabled="false" /></label>
