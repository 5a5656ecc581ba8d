<%@ Page Language="C#" AutoEventWireup="true" Inherits="RegisterUser" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>DBA Wallet - Register</title>
    <link href="css/style.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/common.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h3>Register</h3>
    <table class="form">
    <tr><td>Employee Id</td><td><asp:TextBox ID="txtEmployeeId" runat="server"></asp:TextBox></td></tr>
    <tr><td>Login Id *</td><td><asp:TextBox ID="txtLoginName" runat="server"></asp:TextBox><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtLoginName" ErrorMessage="Login Id is required." Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
    <tr><td>Password *</td><td><asp:TextBox ID="txtLoginPassword" runat="server" TextMode="Password"></asp:TextBox><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtLoginPassword" ErrorMessage="Password is required." Display="Dynamic"></asp:RequiredFieldValidator></td></tr>
    <tr><td>Confirm Password *</td><td><input type="password" id="txtConfirmPassword" /><asp:CustomValidator ID="cvPassword" runat="server" ControlToValidate="txtLoginPassword" ClientValidationFunction="CheckPassword" ErrorMessage="The passwords differ." Display="Dynamic"></asp:CustomValidator></td></tr>
    <tr><td>First Name</td><td><asp:TextBox ID="txtFirstName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Last Name</td><td><asp:TextBox ID="txtLastName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Middle Initial</td><td><asp:TextBox ID="txtMiddleInitial" runat="server"></asp:TextBox></td></tr>
    <tr><td>Title</td><td><asp:TextBox ID="txtTitle" runat="server"></asp:TextBox></td></tr>
    <tr><td>Pager</td><td><asp:TextBox ID="txtPager" runat="server"></asp:TextBox></td></tr>
    <tr><td>Pager Type</td><td><asp:TextBox ID="txtPagerType" runat="server"></asp:TextBox></td></tr>
    <tr><td>Cell Phone</td><td><asp:TextBox ID="txtCellPhone" runat="server"></asp:TextBox></td></tr>
    <tr><td>E-mail Address</td><td><asp:TextBox ID="txtEmailAddress" runat="server"></asp:TextBox></td></tr>
    <tr><td>Phone Office</td><td><asp:TextBox ID="txtPhoneOffice" runat="server"></asp:TextBox></td></tr>
    <tr><td>Ext</td><td><asp:TextBox ID="txtExt" runat="server"></asp:TextBox></td></tr>
    <tr><td>Office Address Line 1</td><td><asp:TextBox ID="txtOfficeAddressLine1" runat="server"></asp:TextBox></td></tr>
    <tr><td>Office Address Line 2</td><td><asp:TextBox ID="txtOfficeAddressLine2" runat="server"></asp:TextBox></td></tr>
    <tr><td>City</td><td><asp:TextBox ID="txtCity" runat="server"></asp:TextBox></td></tr>
    <tr><td>State</td><td><asp:TextBox ID="txtState" runat="server"></asp:TextBox></td></tr>
    <tr><td>Zip</td><td><asp:TextBox ID="txtZip" runat="server"></asp:TextBox></td></tr>
    <tr><td>Country</td><td><asp:TextBox ID="txtCountry" runat="server"></asp:TextBox></td></tr>
    <tr><td>Mail Stop</td><td><asp:TextBox ID="txtMailStop" runat="server"></asp:TextBox></td></tr>
    <tr><td>Specialty</td><td><asp:TextBox ID="txtSpecialty" runat="server"></asp:TextBox></td></tr>
    <tr><td>Division</td><td><asp:TextBox ID="txtDivision" runat="server"></asp:TextBox></td></tr>
    <tr><td>Department</td><td><asp:TextBox ID="txtDepartment" runat="server"></asp:TextBox></td></tr>
    <tr><td>Current Location</td><td><asp:TextBox ID="txtCurrentLocation" runat="server"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td>
        <asp:Button ID="cmdStore" runat="server" Text="Store" OnClick="cmdStore_Click" />
        <asp:Button ID="cmdReturn" runat="server" Text="Return" OnClick="cmdReturn_Click" CausesValidation="false" />
    </td></tr>
    </table>
    </form>
</body>
</html>
