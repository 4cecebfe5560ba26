<%@ Control Language="C#" %>
<label>Backflow type <wx:EditBox ID="EBUnitType" runat="server" Bind="WaterBackflowPreventer.UnitType" /></label>
<label>Manufacturer <wx:EditBox ID="ebManufacturer" runat="server" Bind="WaterBackflowPreventer.Manufacturer" /></label>
<label>Model number <wx:EditBox ID="EBModelNumber" runat="server" Bind="WaterBackflowPreventer.ModelNumber" /></label>
<label>Serial number <wx:EditBox ID="EBSerialNumber" runat="server" Bind="WaterBackflowPreventer.SerialNumber" /></label>
<label>Size <wx:EditBox ID="EBBackflowSize" runat="server" Bind="WaterBackflowPreventer.BackflowSize" /></label>
<wx:DropDownBox ID="ddbBackflowSizeUOM" runat="server" Bind="WaterBackflowPreventer.BackflowSizeUOM" />
