<%@ Control Language="C#" %>
<label>Low register <wx:AssetControl ID="ACRemovedLowReg" runat="server" Bind="WaterMeter.LowRegister.AssetKey" Enabled="false" /></label>
<label>High register <wx:AssetControl ID="ACRemovedHighReg" runat="server" Bind="WaterMeter.HighRegister.AssetKey" Enabled="false" /></label>
