<%-- Stand-in for the Welririx platform's plain asset entry: an asset of a type without a register of its own. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Asset</title></head>
<body>
<form id="form1" runat="server">
<h1>Asset</h1>
<label>Asset type <wx:DropDownBox ID="ddbAssetType" runat="server" /></label>
<label>Unit ID <wx:EditBox ID="EBUnitID" runat="server" Bind="Asset.ID" Required="true" /></label>
<label>Description <wx:EditBox ID="EBAssetDescription" runat="server" Bind="Asset.AssetDescription" /></label>
<wx:NavigationBar ID="nbAsset" runat="server">
  <wx:Button ID="btnSave" runat="server" Text="Save" Rule="SaveAssetRule" />
</wx:NavigationBar>
</form>
</body>
</html>
