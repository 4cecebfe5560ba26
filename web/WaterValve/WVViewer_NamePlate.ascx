<%@ Control Language="C#" %>
<label>Manufacturer <wx:EditBox ID="ebManufacturer" runat="server" Bind="WaterValve.Manufacturer" /></label>
<label>Name plate <wx:EditBox ID="EBNamePlate" runat="server" TextMode="MultiLine" Rows="4" Columns="60" Bind="WaterValve.NamePlate" /></label>
