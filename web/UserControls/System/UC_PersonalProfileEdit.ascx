<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_UC_PersonalProfileEdit" %>
<script type="text/javascript">
    function SetReturnValue(values) {
        var ids = ['<%= txtUnitTypeID.ClientID %>', '<%= txtDivision.ClientID %>', '<%= txtDepartment.ClientID %>', '<%= txtGroup.ClientID %>'];
        for (var i = 0; i < ids.length; i++) document.getElementById(ids[i]).value = values[i];
    }
</script>
<table class="form">
    <tr><td>User ID</td><td><asp:TextBox ID="txtEmployeeId" runat="server"></asp:TextBox></td>
        <td>Active</td><td><asp:DropDownList ID="ddlIsActive" runat="server"><asp:ListItem Value="1" Text="Active" /><asp:ListItem Value="0" Text="Inactive" /></asp:DropDownList></td></tr>
    <tr><td>Login Id *</td><td><asp:TextBox ID="txtLoginName" runat="server"></asp:TextBox><asp:RequiredFieldValidator ID="rfvLoginName" runat="server" ControlToValidate="txtLoginName" ErrorMessage="Login Id is required." Display="Dynamic" /></td>
        <td>Password *</td><td><asp:TextBox ID="txtLoginPassword" runat="server"></asp:TextBox><asp:RequiredFieldValidator ID="rfvLoginPassword" runat="server" ControlToValidate="txtLoginPassword" ErrorMessage="Password is required." Display="Dynamic" /></td></tr>
    <tr><td>First Name</td><td><asp:TextBox ID="txtFirstName" runat="server"></asp:TextBox></td>
        <td>Last Name</td><td><asp:TextBox ID="txtLastName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Middle Initial</td><td><asp:TextBox ID="txtMiddleInitial" runat="server"></asp:TextBox></td>
        <td>Title</td><td><asp:TextBox ID="txtTitle" runat="server"></asp:TextBox></td></tr>
    <tr><td>Pager</td><td><asp:TextBox ID="txtPager" runat="server"></asp:TextBox></td>
        <td>Pager Type</td><td><asp:TextBox ID="txtPagerType" runat="server"></asp:TextBox></td></tr>
    <tr><td>Cell Phone</td><td><asp:TextBox ID="txtCellPhone" runat="server"></asp:TextBox></td>
        <td>E-mail Address</td><td><asp:TextBox ID="txtEmailAddress" runat="server"></asp:TextBox></td></tr>
    <tr><td>Phone Office</td><td><asp:TextBox ID="txtPhoneOffice" runat="server"></asp:TextBox></td>
        <td>Ext</td><td><asp:TextBox ID="txtExt" runat="server"></asp:TextBox></td></tr>
    <tr><td>Office Address Line 1</td><td><asp:TextBox ID="txtOfficeAddressLine1" runat="server"></asp:TextBox></td>
        <td>Office Address Line 2</td><td><asp:TextBox ID="txtOfficeAddressLine2" runat="server"></asp:TextBox></td></tr>
    <tr><td>City</td><td><asp:TextBox ID="txtCity" runat="server"></asp:TextBox></td>
        <td>State</td><td><asp:TextBox ID="txtState" runat="server"></asp:TextBox></td></tr>
    <tr><td>Zip</td><td><asp:TextBox ID="txtZip" runat="server"></asp:TextBox></td>
        <td>Country</td><td><asp:TextBox ID="txtCountry" runat="server"></asp:TextBox></td></tr>
    <tr><td>Mail Stop</td><td><asp:TextBox ID="txtMailStop" runat="server"></asp:TextBox></td>
        <td>Specialty</td><td><asp:TextBox ID="txtSpecialty" runat="server"></asp:TextBox></td></tr>
    <tr><td>Current Location</td><td><asp:TextBox ID="txtCurrentLocation" runat="server"></asp:TextBox></td>
        <td>Business Unit</td><td><asp:TextBox ID="txtUnitTypeID" runat="server" Columns="4"></asp:TextBox>
            <a href="#" onclick="return OpenUrl('Content.aspx?Page=Common/BusinessUnitsSelect', 800, 600)">Select</a></td></tr>
    <tr><td>Division</td><td><asp:TextBox ID="txtDivision" runat="server"></asp:TextBox></td>
        <td>Department</td><td><asp:TextBox ID="txtDepartment" runat="server"></asp:TextBox></td></tr>
    <tr><td>Group</td><td><asp:TextBox ID="txtGroup" runat="server"></asp:TextBox></td><td></td><td></td></tr>
    <tr><td>Notes</td><td colspan="3"><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine" Columns="60"></asp:TextBox></td></tr>
    <tr><td></td><td colspan="3"><asp:Button ID="cmdStore" runat="server" Text="Store" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
