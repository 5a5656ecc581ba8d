<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_ForgotPasswordByEmail" %>
<table class="form">
<tr><td>E-mail Address *</td><td><asp:TextBox ID="txtEmail" runat="server"></asp:TextBox><asp:RequiredFieldValidator ID="rfvEmail" runat="server" ControlToValidate="txtEmail" ErrorMessage="The e-mail address is required." Display="Dynamic" /></td></tr>
<tr><td></td><td><asp:Button ID="cmdJudge" runat="server" Text="Send" OnClick="cmdJudge_Click" /></td></tr>
</table>
