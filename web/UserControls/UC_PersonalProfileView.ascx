<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_UC_PersonalProfileView" %>
<table class="form">
    <tr><td>User ID</td><td><asp:Label ID="lblEmployeeId" runat="server" /></td><td>Active</td><td><asp:Label ID="lblIsActive" runat="server" /></td></tr>
    <tr><td>First Name</td><td><asp:Label ID="lblFirstName" runat="server" /></td><td>Last Name</td><td><asp:Label ID="lblLastName" runat="server" /></td></tr>
    <tr><td>Middle Initial</td><td><asp:Label ID="lblMiddleInitial" runat="server" /></td><td>Title</td><td><asp:Label ID="lblTitle" runat="server" /></td></tr>
    <tr><td>Pager</td><td><asp:Label ID="lblPager" runat="server" /></td><td>Pager Type</td><td><asp:Label ID="lblPagerType" runat="server" /></td></tr>
    <tr><td>Cell Phone</td><td><asp:Label ID="lblCellPhone" runat="server" /></td><td>E-mail Address</td><td><asp:Label ID="lblEmailAddress" runat="server" /></td></tr>
    <tr><td>Phone Office</td><td><asp:Label ID="lblPhoneOffice" runat="server" /></td><td>Ext</td><td><asp:Label ID="lblExt" runat="server" /></td></tr>
    <tr><td>Office Address Line 1</td><td><asp:Label ID="lblOfficeAddressLine1" runat="server" /></td><td>Office Address Line 2</td><td><asp:Label ID="lblOfficeAddressLine2" runat="server" /></td></tr>
    <tr><td>City</td><td><asp:Label ID="lblCity" runat="server" /></td><td>State</td><td><asp:Label ID="lblState" runat="server" /></td></tr>
    <tr><td>Zip</td><td><asp:Label ID="lblZip" runat="server" /></td><td>Country</td><td><asp:Label ID="lblCountry" runat="server" /></td></tr>
    <tr><td>Mail Stop</td><td><asp:Label ID="lblMailStop" runat="server" /></td><td>Specialty</td><td><asp:Label ID="lblSpecialty" runat="server" /></td></tr>
    <tr><td>Current Location</td><td><asp:Label ID="lblCurrentLocation" runat="server" /></td><td>Business Unit</td><td><asp:Label ID="txtUnitTypeID" runat="server" /></td></tr>
    <tr><td>Division</td><td><asp:Label ID="txtDivision" runat="server" /></td><td>Department</td><td><asp:Label ID="txtDepartment" runat="server" /></td></tr>
    <tr><td>Group</td><td><asp:Label ID="txtGroup" runat="server" /></td><td>Created By</td><td><asp:Label ID="lblCreateUserID" runat="server" /></td></tr>
    <tr><td>Notes</td><td colspan="3"><asp:Label ID="lblNotes" runat="server" /></td></tr>
    <tr><td></td><td colspan="3"><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
