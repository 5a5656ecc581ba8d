<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_UC_UserLogin" %>
<table class="form">
    <tr><td>Login Id</td><td><asp:TextBox ID="txtLoginName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Password</td><td><asp:TextBox ID="txtLoginPassword" runat="server" TextMode="Password"></asp:TextBox></td></tr>
    <tr><td></td><td>
        <asp:Button ID="cmdStore" runat="server" Text="Login" OnClick="cmdStore_Click" />
        <asp:Button ID="cmdRegister" runat="server" Text="Register" OnClick="cmdRegister_Click" CausesValidation="false" />
        <asp:Button ID="cmdRegisterProduct" runat="server" Text="Register Product" OnClick="cmdRegisterProduct_Click" CausesValidation="false" />
        <asp:Button ID="cmdDeleteUsers" runat="server" Text="Delete Users" OnClick="cmdDeleteUsers_Click" CausesValidation="false" Visible="false" />
    </td></tr>
    <tr><td></td><td><a href="ForgotPassword.aspx">Forgot password?</a></td></tr>
</table>
