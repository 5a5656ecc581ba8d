<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DatabaseManagement_DBASafeEdit" %>
<table class="form">
    <tr><td>System Type</td><td colspan="3"><asp:DropDownList ID="ddlSystemType" runat="server"><asp:ListItem>Database</asp:ListItem><asp:ListItem>Application</asp:ListItem><asp:ListItem>Server</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td></tr>
    <tr class="Database"><td>Database</td><td colspan="3"><a href="javascript:void(0)" onclick="SelectDatabase('<%= txtID.ClientID %>')">Select</a>
        ID <asp:TextBox ID="txtID" runat="server" Columns="4"></asp:TextBox> DBMS <asp:TextBox ID="txtDBMS" runat="server"></asp:TextBox>
        Instance <asp:TextBox ID="txtInstanceName" runat="server"></asp:TextBox> Database <asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox>
        Server <asp:TextBox ID="txtServerName" runat="server"></asp:TextBox>
        <asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="txtID" ValidateEmptyText="true" ClientValidationFunction="CheckSystemType" ErrorMessage="Select the database." CssClass="error" /></td></tr>
    <tr class="Application"><td>Application</td><td colspan="3"><asp:DropDownList ID="ddlApplicationID" runat="server"></asp:DropDownList> <asp:HyperLink ID="hlAddApplication" runat="server" Text="Add Application"></asp:HyperLink></td></tr>
    <tr class="Server"><td>Server</td><td colspan="3"><asp:DropDownList ID="ddlServerID" runat="server"></asp:DropDownList> <asp:HyperLink ID="hlAddServer" runat="server" Text="Add Server"></asp:HyperLink></td></tr>
    <tr><td>Sub Type</td><td><asp:TextBox ID="txtSystemSubType" runat="server"></asp:TextBox></td>
        <td>User Type</td><td><asp:DropDownList ID="ddlUserType" runat="server"><asp:ListItem>Administrator</asp:ListItem><asp:ListItem>Operator</asp:ListItem><asp:ListItem>Application</asp:ListItem><asp:ListItem>User</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Login ID</td><td><asp:TextBox ID="txtLoginID" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtLoginID" ErrorMessage="Required" CssClass="error" /></td>
        <td>Password</td><td><asp:TextBox ID="txtPassword" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="txtPassword" ErrorMessage="Required" CssClass="error" /></td></tr>
    <tr><td>Password Hint 1</td><td colspan="3"><asp:TextBox ID="txtPaswordHint01" runat="server"></asp:TextBox></td></tr>
    <tr><td>Password Hint 2</td><td colspan="3"><asp:TextBox ID="txtPaswordHint02" runat="server"></asp:TextBox></td></tr>
    <tr><td>Password Hint 3</td><td colspan="3"><asp:TextBox ID="txtPaswordHint03" runat="server"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td colspan="3"><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine" Columns="60"></asp:TextBox></td></tr>
</table>
<asp:Button ID="cmdStore" runat="server" Text="Store" OnClick="cmdStore_Click" />
<input type="button" id="cmdReturn" runat="server" value="Return" />
<script type="text/javascript">
    ChangeSystemType(document.getElementById('<%= ddlSystemType.ClientID %>'));
</script>
