<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WaterMeterTypeHighLowReading" %>
<wx:GroupArea ID="gaHighRegister" runat="server" GroupingText="High register">
  <label>Number of dials <wx:EditBox ID="ebHighNumberOfDigits" runat="server" Bind="WaterMeterType.HighRegisterNumberOfDials" /></label>
  <label>Number of decimals <wx:EditBox ID="ebHighNumberOfDecimals" runat="server" Bind="WaterMeterType.HighRegNumberOfDecimals" /></label>
  <label>Multiplier <wx:EditBox ID="ebHighMultiplier" runat="server" Bind="WaterMeterType.HighRegisterMultiplier" /></label>
  <wx:Label ID="lblHighRegisterReadingPrecision" runat="server" Text="High readings keep the dials and decimals given." />
</wx:GroupArea>
<wx:GroupArea ID="gaLowRegister" runat="server" GroupingText="Low register">
  <label>Number of dials <wx:EditBox ID="ebLowNumberOfDigits" runat="server" Bind="WaterMeterType.NumberOfDials" /></label>
  <label>Number of decimals <wx:EditBox ID="ebLowNumberOfDecimals" runat="server" Bind="WaterMeterType.NumberOfDecimals" /></label>
  <label>Multiplier <wx:EditBox ID="ebLowMultiplier" runat="server" Bind="WaterMeterType.Multiplier" /></label>
  <wx:Label ID="lblLowRegisterReadingPrecision" runat="server" Text="Low readings keep the dials and decimals given." />
</wx:GroupArea>
