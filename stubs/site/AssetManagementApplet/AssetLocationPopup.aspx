<%-- Stand-in for the Welririx platform's asset location popup: The address has a location for this asset type. Use it for the new asset? --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Asset Location Information</title></head>
<body>
<form id="form1" runat="server">
<p>The address has a location for this asset type. Use it for the new asset?</p>
<table>
<tr><th></th><th>At the address</th></tr>
<tr><td>Area</td><td><wx:Label ID="lblArea" runat="server" Bind="AssetLocation.Area" /></td></tr>
<tr><td>Sub-area</td><td><wx:Label ID="lblSubArea" runat="server" Bind="AssetLocation.SubArea" /></td></tr>
<tr><td>District</td><td><wx:Label ID="lblDistrict" runat="server" Bind="AssetLocation.District" /></td></tr>
<tr><td>Location</td><td><wx:Label ID="lblLocation" runat="server" Bind="AssetLocation.Location" /></td></tr>
<tr><td>Map number</td><td><wx:Label ID="lblMapNumber" runat="server" Bind="AssetLocation.MapNumber" /></td></tr>
<tr><td>Parcel</td><td><wx:Label ID="lblParcel" runat="server" Bind="AssetLocation.Parcel" /></td></tr>
<tr><td>X</td><td><wx:Label ID="lblXCoordinate" runat="server" Bind="AssetLocation.XCoordinate" /></td></tr>
<tr><td>Y</td><td><wx:Label ID="lblYCoordinate" runat="server" Bind="AssetLocation.YCoordinate" /></td></tr>
<tr><td>Z</td><td><wx:Label ID="lblZCoordinate" runat="server" Bind="AssetLocation.ZCoordinate" /></td></tr>
</table>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnYes" runat="server" Text="Yes" Rule="OnAssetLocationPopupYes" />
  <wx:Button ID="btnNo" runat="server" Text="No" Rule="OnAssetLocationPopupNo" />
</wx:NavigationBar>
</form>
</body>
</html>
