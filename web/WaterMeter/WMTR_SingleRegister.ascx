<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WMTR_SingleRegister" %>
<label>Register <wx:AssetControl ID="ACLowReg" runat="server" Bind="WaterMeter.LowRegister.AssetKey" /></label>
