<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_UC_CL_ContactView" %>
<table class="form">
    <tr><td>ID</td><td><asp:Label ID="txtContactID" runat="server" /></td>
        <td>Contact Type</td><td><asp:Label ID="lblContactType" runat="server" /></td></tr>
    <tr><td>Contact Sub Type</td><td><asp:Label ID="txtContactSubType" runat="server" /></td>
        <td>Specialty</td><td><asp:Label ID="txtSpecialty" runat="server" /></td></tr>
    <tr><td>First Name</td><td><asp:Label ID="txtFirstName" runat="server" /></td>
        <td>Last Name</td><td><asp:Label ID="txtLastName" runat="server" /></td></tr>
    <tr><td>Title</td><td><asp:Label ID="txtTitle" runat="server" /></td>
        <td>Business Unit ID</td><td><asp:Label ID="lblUnitTypeID" runat="server" /></td></tr>
    <tr><td>Division</td><td><asp:Label ID="lblDivision" runat="server" /></td>
        <td>Department</td><td><asp:Label ID="lblDepartment" runat="server" /></td></tr>
    <tr><td>Group</td><td><asp:Label ID="lblGroup" runat="server" /></td>
        <td>Location</td><td><asp:Label ID="txtLocation" runat="server" /></td></tr>
    <tr><td>Company Name</td><td><asp:Label ID="txtCompanyName" runat="server" /></td>
        <td>Email Address</td><td><asp:Label ID="txtEmailAddress" runat="server" /></td></tr>
    <tr><td>Phone Office</td><td><asp:Label ID="txtPhoneOffice" runat="server" /></td>
        <td>Ext</td><td><asp:Label ID="txtExt" runat="server" /></td></tr>
    <tr><td>Mobile Phone</td><td><asp:Label ID="txtMobilePhone" runat="server" /></td>
        <td>Pager</td><td><asp:Label ID="txtPager" runat="server" /></td></tr>
    <tr><td>Fax</td><td><asp:Label ID="txtFax" runat="server" /></td>
        <td>Mail Stop</td><td><asp:Label ID="txtMailStop" runat="server" /></td></tr>
    <tr><td>Office Address Line 1</td><td><asp:Label ID="txtOfficeAddressLine1" runat="server" /></td>
        <td>Office Address Line 2</td><td><asp:Label ID="txtOfficeAddressLine2" runat="server" /></td></tr>
    <tr><td>City</td><td><asp:Label ID="txtCity" runat="server" /></td>
        <td>State</td><td><asp:Label ID="txtState" runat="server" /></td></tr>
    <tr><td>Zip</td><td><asp:Label ID="txtZip" runat="server" /></td>
        <td>Country</td><td><asp:Label ID="txtCountry" runat="server" /></td></tr>
    <tr><td>URL</td><td><asp:Label ID="txtURL" runat="server" /></td>
        <td>Notes</td><td><asp:Label ID="txtNotes" runat="server" /></td></tr>
    <tr><td></td><td colspan="3"><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
