<%@ Control Language="C#" %>
<label>Condition <wx:EditBox ID="EBCondition" runat="server" Bind="WaterMeter.Condition" /></label>
<label>Criticality <wx:EditBox ID="EBCriticality" runat="server" Bind="WaterMeter.Criticality" /></label>
