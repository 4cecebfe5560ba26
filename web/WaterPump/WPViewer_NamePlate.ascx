<%@ Control Language="C#" %>
<label>Name plate <wx:EditBox ID="EBNamePlate" runat="server" Bind="WaterPump.NamePlate" /></label>
