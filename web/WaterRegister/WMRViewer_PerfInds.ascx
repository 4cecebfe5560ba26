<%@ Control Language="C#" %>
<label>Condition <wx:EditBox ID="EBCondition" runat="server" Bind="WaterMeterRegister.Condition" /></label>
<label>Criticality <wx:EditBox ID="EBCriticality" runat="server" Bind="WaterMeterRegister.Criticality" /></label>
