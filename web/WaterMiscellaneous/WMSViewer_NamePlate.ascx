<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WMSViewer_NamePlate" %>
<label>Name plate <wx:EditBox ID="EBNamePlate" runat="server" Bind="WaterMiscellaneous.NamePlate" /></label>
