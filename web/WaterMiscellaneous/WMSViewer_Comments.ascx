<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WMSViewer_Comments" %>
<label>Comments <wx:HTMLComments ID="HTMLComments1" runat="server" Bind="WaterMiscellaneous.Comments" /></label>
