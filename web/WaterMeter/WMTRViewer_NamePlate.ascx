<%@ Control Language="C#" %>
<label>Manufactured <wx:EditBox ID="EBManufactured" runat="server" Bind="WaterMeter.ManufacturedDate" /></label>
<label>Purchased <wx:EditBox ID="EBPurchased" runat="server" Bind="WaterMeter.PurchasedDate" /></label>
<label>Number of dials <wx:EditBox ID="ebNumberOfDials" runat="server" Bind="WaterMeter.NumberOfDials" /></label>
