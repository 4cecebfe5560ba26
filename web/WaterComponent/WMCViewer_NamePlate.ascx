<%@ Control Language="C#" %>
<label>Manufactured <wx:EditBox ID="EBManufactured" runat="server" Bind="WaterMeterComponent.ManufacturedDate" /></label>
<label>Purchased <wx:EditBox ID="EBPurchased" runat="server" Bind="WaterMeterComponent.PurchasedDate" /></label>
<label>Number of dials <wx:EditBox ID="ebNumberOfDials" runat="server" Bind="WaterMeterComponent.NumberOfDials" /></label>
