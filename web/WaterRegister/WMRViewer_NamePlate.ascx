<%@ Control Language="C#" %>
<label>Manufactured <wx:EditBox ID="EBManufactured" runat="server" Bind="WaterMeterRegister.ManufacturedDate" /></label>
<label>Purchased <wx:EditBox ID="EBPurchased" runat="server" Bind="WaterMeterRegister.PurchasedDate" /></label>
<label>Number of dials <wx:EditBox ID="ebNumberOfDials" runat="server" Bind="WaterMeterRegister.NumberOfDials" /></label>
