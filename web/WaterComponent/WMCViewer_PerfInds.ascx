<%@ Control Language="C#" %>
<label>Condition <wx:EditBox ID="EBCondition" runat="server" Bind="WaterMeterComponent.Condition" /></label>
<label>Criticality <wx:EditBox ID="EBCriticality" runat="server" Bind="WaterMeterComponent.Criticality" /></label>
