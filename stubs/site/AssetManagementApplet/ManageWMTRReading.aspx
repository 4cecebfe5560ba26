<%-- Stand-in for the Welririx platform's meter reading view (ManageWMTRReadingApplet). --%>
<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<html>
<head runat="server"><title>Meter Reading</title></head>
<body>
<form id="form1" runat="server">
<label>Read on <wx:EditBox ID="EBReadingDate" runat="server" Bind="Reading.Readdttm" Required="true" /></label>
<label>Reading <wx:EditBox ID="EBReading" runat="server" Bind="Reading.Reading" Required="true" /></label>
<label><wx:Label ID="lblHighReading" runat="server" Text="High register reading" /> <wx:EditBox ID="EBHighReading" runat="server" Bind="Reading.HighReading" /></label>
<label>Read by <wx:EditBox ID="EBReadBy" runat="server" Bind="Reading.ReadBy" /></label>
<label>Source <wx:EditBox ID="EBSource" runat="server" Bind="Reading.Source" /></label>
<label>Reason <wx:EditBox ID="EBReason" runat="server" Bind="Reading.Reason" /></label>
<label>Reader code <wx:EditBox ID="EBReaderCode" runat="server" Bind="Reading.ReaderCode" /></label>
<label>Estimate <wx:CheckBox ID="cbEstimate" runat="server" Bind="Reading.IsEstimate" /></label>
<label>Field notes <wx:EditBox ID="EBFieldNotes" runat="server" Bind="Reading.FieldNotes" /></label>
<wx:NavigationBar ID="NavigationBar1" runat="server">
  <wx:Button ID="btnSave" runat="server" Text="Save" Rule="SaveRule" />
  <wx:Button ID="btnCancel" runat="server" Text="Cancel" Rule="DefaultCancelRule" />
</wx:NavigationBar>
</form>
</body>
</html>
