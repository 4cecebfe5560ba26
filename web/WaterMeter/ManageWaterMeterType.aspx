<%@ Page Language="C#" Inherits="Welririx.AssetManagement.Water.ManageWaterMeterType" %>
<html>
<head runat="server"><title>Water Meter Type</title></head>
<body>
<form id="form1" runat="server">
<wx:GroupArea ID="gaWaterMeterType" runat="server" GroupingText="Water Meter Type">
  <label>Code <wx:EditBox ID="ebCode" runat="server" Bind="WaterMeterType.Code" Required="true" /></label>
  <label>Description <wx:EditBox ID="ebDescription" runat="server" Bind="WaterMeterType.Description" /></label>
  <label>Effective date <wx:EditBox ID="ebEffectiveDate" runat="server" Bind="WaterMeterType.EffectiveDate" /></label>
  <label>Expire date <wx:EditBox ID="ebExpireDate" runat="server" Bind="WaterMeterType.ExpireDate" /></label>
  <label>Unit of measure <wx:DropDownBox ID="ddUnitOfMeasure" runat="server" Bind="WaterMeterType.UnitOfMeasure" /></label>
</wx:GroupArea>
<wx:GroupArea ID="gaGeneralRegister" runat="server" GroupingText="Registers">
  <label>Configuration
    <wx:DropDownBox ID="ddConfiguration" runat="server" Bind="WaterMeterType.Configuration">
      <asp:ListItem Value="ONEDIAL" Text="One dial" />
      <asp:ListItem Value="FREESTYLE" Text="Free style" />
      <asp:ListItem Value="HighRead" Text="High/low" />
    </wx:DropDownBox>
  </label>
  <wx:Button ID="btnConfiguration" runat="server" Text="Show registers" Rule="OnConfigurationSelectionChange" />
  <wx:UserControlContainer ID="uccRegister" runat="server" />
</wx:GroupArea>
<wx:NavigationBar ID="nbWaterMeterType" runat="server">
  <wx:Button ID="btnSave" runat="server" Text="Save" Rule="DefaultSaveRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
