<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_ForgotPassword" %>
<asp:MultiView ID="MultiView1" runat="server">
    <asp:View ID="View1" runat="server">
        <table class="form">
        <tr><td>Login Id *</td><td><asp:TextBox ID="txtLoginID" runat="server"></asp:TextBox><asp:RequiredFieldValidator ID="rfvLoginID" runat="server" ControlToValidate="txtLoginID" ErrorMessage="Login Id is required." Display="Dynamic" /></td></tr>
        <tr><td></td><td><asp:Button ID="cmdGetPs" runat="server" Text="Next" OnClick="cmdGetPs_Click" /></td></tr>
        </table>
    </asp:View>
    <asp:View ID="View2" runat="server">
        <table class="form">
        <tr><td>Login Id</td><td><asp:Label ID="lblLoginId" runat="server"></asp:Label></td></tr>
        <tr><td>E-mail Address *</td><td><asp:TextBox ID="txtEmail" runat="server"></asp:TextBox><asp:RequiredFieldValidator ID="rfvEmail" runat="server" ControlToValidate="txtEmail" ErrorMessage="The e-mail address is required." Display="Dynamic" /></td></tr>
        <tr><td></td><td><asp:Button ID="cmdJudge" runat="server" Text="Send" OnClick="cmdJudge_Click" /></td></tr>
        </table>
    </asp:View>
</asp:MultiView>
