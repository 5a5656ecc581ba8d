<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DBASafe_SecureElementsEdit" %>
<table class="form">
    <tr><td>System Type</td><td colspan="3"><asp:DropDownList ID="ddlSystemType" runat="server"><asp:ListItem>Database</asp:ListItem><asp:ListItem>Application</asp:ListItem><asp:ListItem>Server</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td></tr>
    <tr class="Database"><td>Database</td><td colspan="3"><a href="javascript:void(0)" onclick="SelectDatabase('<%= txtID.ClientID %>')">Select</a>
        ID <asp:TextBox ID="txtID" runat="server" Columns="4"></asp:TextBox> DBMS <asp:TextBox ID="txtDBMS" runat="server"></asp:TextBox>
        Instance <asp:TextBox ID="txtInstanceName" runat="server"></asp:TextBox> Database <asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox>
        Server <asp:TextBox ID="txtServerName" runat="server"></asp:TextBox></td></tr>
    <tr class="Application"><td>Application</td><td colspan="3"><asp:DropDownList ID="ddlApplicationID" runat="server"></asp:DropDownList> <asp:HyperLink ID="hlAddApplication" runat="server" Text="Add Application"></asp:HyperLink></td></tr>
    <tr class="Server"><td>Server</td><td colspan="3"><asp:DropDownList ID="ddlServerID" runat="server"></asp:DropDownList> <asp:HyperLink ID="hlAddServer" runat="server" Text="Add Server"></asp:HyperLink></td></tr>
    <tr><td>Description 1</td><td><asp:TextBox ID="txtDescription1" runat="server"></asp:TextBox></td>
        <td>Secure Element 1</td><td><asp:TextBox ID="txtSecureElement01" runat="server"></asp:TextBox></td></tr>
    <tr><td>Description 2</td><td><asp:TextBox ID="txtDescription2" runat="server"></asp:TextBox></td>
        <td>Secure Element 2</td><td><asp:TextBox ID="txtSecureElement02" runat="server"></asp:TextBox></td></tr>
    <tr><td>Description 3</td><td><asp:TextBox ID="txtDescription3" runat="server"></asp:TextBox></td>
        <td>Secure Element 3</td><td><asp:TextBox ID="txtSecureElement03" runat="server"></asp:TextBox></td></tr>
    <tr><td>Description 4</td><td><asp:TextBox ID="txtDescription4" runat="server"></asp:TextBox></td>
        <td>Secure Element 4</td><td><asp:TextBox ID="txtSecureElement04" runat="server"></asp:TextBox></td></tr>
    <tr><td>Description 5</td><td><asp:TextBox ID="txtDescription5" runat="server"></asp:TextBox></td>
        <td>Secure Element 5</td><td><asp:TextBox ID="txtSecureElement05" runat="server"></asp:TextBox></td></tr>
    <tr><td>Description 6</td><td><asp:TextBox ID="txtDescription6" runat="server"></asp:TextBox></td>
        <td>Secure Element 6</td><td><asp:TextBox ID="txtSecureElement06" runat="server"></asp:TextBox></td></tr>
    <tr><td>Description 7</td><td><asp:TextBox ID="txtDescription7" runat="server"></asp:TextBox></td>
        <td>Secure Element 7</td><td><asp:TextBox ID="txtSecureElement07" runat="server"></asp:TextBox></td></tr>
    <tr><td>Description 8</td><td><asp:TextBox ID="txtDescription8" runat="server"></asp:TextBox></td>
        <td>Secure Element 8</td><td><asp:TextBox ID="txtSecureElement08" runat="server"></asp:TextBox></td></tr>
    <tr><td>Description 9</td><td><asp:TextBox ID="txtDescription9" runat="server"></asp:TextBox></td>
        <td>Secure Element 9</td><td><asp:TextBox ID="txtSecureElement09" runat="server"></asp:TextBox></td></tr>
    <tr><td>Description 10</td><td><asp:TextBox ID="txtDescription10" runat="server"></asp:TextBox></td>
        <td>Secure Element 10</td><td><asp:TextBox ID="txtSecureElement10" runat="server"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td colspan="3"><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine" Columns="60"></asp:TextBox></td></tr>
</table>
<asp:Button ID="cmdStore" runat="server" Text="Store" OnClick="cmdStore_Click" />
<input type="button" id="cmdReturn" runat="server" value="Return" />
<script type="text/javascript">ChangeSystemType(document.getElementById('<%= ddlSystemType.ClientID %>'));</script>
