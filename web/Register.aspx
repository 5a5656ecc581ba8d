<%@ Page Language="C#" AutoEventWireup="true" Inherits="Register" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>DBA Wallet - Register the product</title>
    <link href="css/style.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/common.js"></script>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h3>Register the product</h3>
    <table class="form">
    <tr><td>Registration ID *</td><td><asp:TextBox ID="txtRegisterID" runat="server"></asp:TextBox><asp:RequiredFieldValidator ID="rfvRegisterID" runat="server" ControlToValidate="txtRegisterID" ErrorMessage="The registration ID is required." Display="Dynamic" /></td></tr>
    <tr><td>Password *</td><td><asp:TextBox ID="txtPasword" runat="server" TextMode="Password"></asp:TextBox><asp:RequiredFieldValidator ID="rfvPasword" runat="server" ControlToValidate="txtPasword" ErrorMessage="The password is required." Display="Dynamic" /></td></tr>
    <tr><td>License</td><td><asp:TextBox ID="txtLicense" runat="server"></asp:TextBox> (empty: extend the trial)</td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Register" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
    </table>
    </form>
</body>
</html>
