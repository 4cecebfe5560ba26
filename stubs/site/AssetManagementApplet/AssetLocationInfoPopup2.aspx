<%-- Stand-in for the Welririx platform's asset location popup: The location entered differs from the location at the new address. --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Asset Location InfoViewer</title></head>
<body>
<form id="form1" runat="server">
<p>The location entered differs from the location at the new address.</p>
<table>
<tr><th></th><th>At the address</th><th>Entered</th></tr>
<tr><td>Area</td><td><wx:Label ID="lblArea" runat="server" Bind="AssetLocation.Area" /></td><td><wx:EditBox ID="EBEquipArea" runat="server" ReadOnly="true" /></td></tr>
<tr><td>Sub-area</td><td><wx:Label ID="lblSubArea" runat="server" Bind="AssetLocation.SubArea" /></td><td><wx:EditBox ID="EBEquipSubArea" runat="server" ReadOnly="true" /></td></tr>
<tr><td>District</td><td><wx:Label ID="lblDistrict" runat="server" Bind="AssetLocation.District" /></td><td><wx:EditBox ID="EBEquipDistrict" runat="server" ReadOnly="true" /></td></tr>
<tr><td>Location</td><td><wx:Label ID="lblLocation" runat="server" Bind="AssetLocation.Location" /></td><td><wx:EditBox ID="EBEquipLocation" runat="server" ReadOnly="true" /></td></tr>
<tr><td>Map number</td><td><wx:Label ID="lblMapNumber" runat="server" Bind="AssetLocation.MapNumber" /></td><td><wx:EditBox ID="EBEquipMapNumber" runat="server" ReadOnly="true" /></td></tr>
<tr><td>Parcel</td><td><wx:Label ID="lblParcel" runat="server" Bind="AssetLocation.Parcel" /></td><td><wx:EditBox ID="EBEquipParcel" runat="server" ReadOnly="true" /></td></tr>
<tr><td>X</td><td><wx:Label ID="lblXCoordinate" runat="server" Bind="AssetLocation.XCoordinate" /></td><td><wx:EditBox ID="EBEquipXCoord" runat="server" ReadOnly="true" /></td></tr>
<tr><td>Y</td><td><wx:Label ID="lblYCoordinate" runat="server" Bind="AssetLocation.YCoordinate" /></td><td><wx:EditBox ID="EBEquipYCoord" runat="server" ReadOnly="true" /></td></tr>
<tr><td>Z</td><td><wx:Label ID="lblZCoordinate" runat="server" Bind="AssetLocation.ZCoordinate" /></td><td><wx:EditBox ID="EBEquipZCoord" runat="server" ReadOnly="true" /></td></tr>
</table>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnButton1" runat="server" Text="Fill the blanks from the address" Rule="OnAssetLocationInfoPopup2Button1" />
  <wx:Button ID="btnButton2" runat="server" Text="Use the address location" Rule="OnAssetLocationInfoPopup2Button2" />
  <wx:Button ID="btnButton3" runat="server" Text="Keep what was entered" Rule="OnAssetLocationInfoPopup2Button3" />
</wx:NavigationBar>
</form>
</body>
</html>
