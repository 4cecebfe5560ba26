<%@ Control Language="C#" %>
<label>Comments <wx:HTMLComments ID="HTMLComments1" runat="server" Bind="WaterPump.Comments" /></label>
