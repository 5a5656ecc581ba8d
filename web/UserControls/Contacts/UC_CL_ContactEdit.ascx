<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_UC_CL_ContactEdit" %>
<script type="text/javascript">
function SelectUnit() { OpenUrl('Content.aspx?Page=APP_Database_Server/UC_BusinessUnitSelect', 800, 600); }
function SetReturnValue(v) {
    var ids = ['<%= txtUnitTypeID.ClientID %>', '<%= txtDivision.ClientID %>', '<%= txtDepartment.ClientID %>', '<%= txtGroup.ClientID %>'];
    for (var i = 0; i < ids.length; i++) document.getElementById(ids[i]).value = v[i];
}
</script>
<table class="form">
    <tr><td>Contact Type</td><td><asp:DropDownList ID="DDContactType" runat="server">
        <asp:ListItem>Internal</asp:ListItem><asp:ListItem>External</asp:ListItem><asp:ListItem>Vendor</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td>
        <td>Contact Sub Type</td><td><asp:TextBox ID="txtContactSubType" runat="server"></asp:TextBox></td></tr>
    <tr><td>First Name</td><td><asp:TextBox ID="txtFirstName" runat="server"></asp:TextBox></td>
        <td>Last Name</td><td><asp:TextBox ID="txtLastName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Title</td><td><asp:TextBox ID="txtTitle" runat="server"></asp:TextBox></td>
        <td>Specialty</td><td><asp:TextBox ID="txtSpecialty" runat="server"></asp:TextBox></td></tr>
    <tr><td>Business Unit ID</td><td><asp:TextBox ID="txtUnitTypeID" runat="server"></asp:TextBox>
        <a href="javascript:void(0)" onclick="SelectUnit()">Select</a></td>
        <td>Division</td><td><asp:TextBox ID="txtDivision" runat="server"></asp:TextBox></td></tr>
    <tr><td>Department</td><td><asp:TextBox ID="txtDepartment" runat="server"></asp:TextBox></td>
        <td>Group</td><td><asp:TextBox ID="txtGroup" runat="server"></asp:TextBox></td></tr>
    <tr><td>Location</td><td><asp:TextBox ID="txtLocation" runat="server"></asp:TextBox></td>
        <td>Company Name</td><td><asp:TextBox ID="txtCompanyName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Email Address</td><td><asp:TextBox ID="txtEmailAddress" runat="server"></asp:TextBox></td>
        <td>URL</td><td><asp:TextBox ID="txtURL" runat="server"></asp:TextBox></td></tr>
    <tr><td>Phone Office</td><td><asp:TextBox ID="txtPhoneOffice" runat="server"></asp:TextBox></td>
        <td>Ext</td><td><asp:TextBox ID="txtExt" runat="server"></asp:TextBox></td></tr>
    <tr><td>Mobile Phone</td><td><asp:TextBox ID="txtMobilePhone" runat="server"></asp:TextBox></td>
        <td>Pager</td><td><asp:TextBox ID="txtPager" runat="server"></asp:TextBox></td></tr>
    <tr><td>Fax</td><td><asp:TextBox ID="txtFax" runat="server"></asp:TextBox></td>
        <td>Mail Stop</td><td><asp:TextBox ID="txtMailStop" runat="server"></asp:TextBox></td></tr>
    <tr><td>Office Address Line 1</td><td><asp:TextBox ID="txtOfficeAddressLine1" runat="server"></asp:TextBox></td>
        <td>Office Address Line 2</td><td><asp:TextBox ID="txtOfficeAddressLine2" runat="server"></asp:TextBox></td></tr>
    <tr><td>City</td><td><asp:TextBox ID="txtCity" runat="server"></asp:TextBox></td>
        <td>State</td><td><asp:TextBox ID="txtState" runat="server"></asp:TextBox></td></tr>
    <tr><td>Zip</td><td><asp:TextBox ID="txtZip" runat="server"></asp:TextBox></td>
        <td>Country</td><td><asp:TextBox ID="txtCountry" runat="server"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td colspan="3"><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td colspan="3"><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
