<%@ Control Language="C#" %>
<wx:GroupBox ID="CommentGroupBox" runat="server" GroupingText="Comments">
  <wx:HTMLComments ID="HTMLComments1" runat="server" Rows="5" Columns="60" Bind="ServiceInsp.Comments" />
</wx:GroupBox>
