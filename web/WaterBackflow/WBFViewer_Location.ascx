<%@ Control Language="C#" Inherits="Welririx.AssetManagement.Water.WBFViewer_Location" %>
<wx:GroupBox ID="GroupBox2" runat="server" GroupingText="Location">
  <label>Area <wx:EditBox ID="EBArea" runat="server" Bind="WaterBackflowPreventer.Area" /></label>
  <label>Sub-area <wx:EditBox ID="EBSubArea" runat="server" Bind="WaterBackflowPreventer.SubArea" /></label>
  <label>District <wx:EditBox ID="EBDistrict" runat="server" Bind="WaterBackflowPreventer.District" /></label>
  <label>Location <wx:EditBox ID="EBLocation" runat="server" Bind="WaterBackflowPreventer.Location" /></label>
  <label>Map number <wx:EditBox ID="EBMapNumber" runat="server" Bind="WaterBackflowPreventer.MapNumber" /></label>
  <label>Parcel <wx:EditBox ID="EBParcel" runat="server" Bind="WaterBackflowPreventer.Parcel" /></label>
  <label>X <wx:EditBox ID="EBXCoordinate" runat="server" Bind="WaterBackflowPreventer.XCoordinate" /></label>
  <label>Y <wx:EditBox ID="EBYCoordinate" runat="server" Bind="WaterBackflowPreventer.YCoordinate" /></label>
  <label>Z <wx:EditBox ID="EBZCoordinate" runat="server" Bind="WaterBackflowPreventer.ZCoordinate" /></label>
</wx:GroupBox>
