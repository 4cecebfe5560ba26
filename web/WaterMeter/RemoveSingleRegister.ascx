<%@ Control Language="C#" %>
<label>Register <wx:AssetControl ID="ACRemovedLowReg" runat="server" Bind="WaterMeter.LowRegister.AssetKey" Enabled="false" /></label>
