<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WMTR_HighLowRegister" %>
<label>Low register <wx:AssetControl ID="ACLowReg" runat="server" Bind="WaterMeter.LowRegister.AssetKey" /></label>
<label>High register <wx:AssetControl ID="ACHighReg" runat="server" Bind="WaterMeter.HighRegister.AssetKey" /></label>
