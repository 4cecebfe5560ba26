<%@ Control Language="C#" %>
<label>Comments <wx:HTMLComments ID="HTMLComments1" runat="server" Bind="WaterBackflowPreventer.Comments" /></label>
