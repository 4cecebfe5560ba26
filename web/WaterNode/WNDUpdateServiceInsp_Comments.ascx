<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WNDUpdateServiceInsp_Comments" %>
<wx:GroupBox ID="CommentGroupBox" runat="server" GroupingText="Comments">
  <wx:HTMLComments ID="HTMLComments1" runat="server" Rows="5" Columns="60" Bind="ServiceInsp.Comments" />
</wx:GroupBox>
