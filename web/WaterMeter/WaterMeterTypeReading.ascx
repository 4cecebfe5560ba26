<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WaterMeterTypeReading" %>
<wx:GroupArea ID="gaRegister" runat="server" GroupingText="Register">
  <label>Number of dials <wx:EditBox ID="ebNumberOfDials" runat="server" Bind="WaterMeterType.NumberOfDials" /></label>
  <label>Number of decimals <wx:EditBox ID="ebNumberOfDecimals" runat="server" Bind="WaterMeterType.NumberOfDecimals" /></label>
  <label>Multiplier <wx:EditBox ID="ebMultiplier" runat="server" Bind="WaterMeterType.Multiplier" /></label>
  <wx:Label ID="lblRegisterReadingPrecision" runat="server" Text="Readings keep the dials and decimals given." />
</wx:GroupArea>
