<%@ Page Language="C#" AutoEventWireup="true" Inherits="test" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>DBA Wallet - Messaging test</title>
    <link href="css/style.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
    <h3>Free SMTP</h3>
    <table class="form">
        <tr><td>From</td><td><asp:TextBox ID="txtFreeFrom" runat="server"></asp:TextBox></td></tr>
        <tr><td>To</td><td><asp:TextBox ID="txtFreeTo" runat="server"></asp:TextBox></td></tr>
        <tr><td>Subject</td><td><asp:TextBox ID="txtFreeSubject" runat="server"></asp:TextBox></td></tr>
        <tr><td>Body</td><td><asp:TextBox ID="txtFreeBody" runat="server"></asp:TextBox></td></tr>
        <tr><td>Server</td><td><asp:TextBox ID="txtFreeServer" runat="server"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="cmdFreeSMTP" runat="server" Text="Send" OnClick="cmdFreeSMTP_Click" /></td></tr>
    </table>
    <h3>SMTP</h3>
    <table class="form">
        <tr><td>From</td><td><asp:TextBox ID="txtFrom" runat="server"></asp:TextBox></td></tr>
        <tr><td>To</td><td><asp:TextBox ID="txtTo" runat="server"></asp:TextBox></td></tr>
        <tr><td>Subject</td><td><asp:TextBox ID="txtSubject" runat="server"></asp:TextBox></td></tr>
        <tr><td>Body</td><td><asp:TextBox ID="txtBody" runat="server"></asp:TextBox></td></tr>
        <tr><td>Server</td><td><asp:TextBox ID="txtServer" runat="server"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="cmdSMTP" runat="server" Text="Send" OnClick="cmdSMTP_Click" /></td></tr>
    </table>
    <h3>SNPP</h3>
    <table class="form">
        <tr><td>Server</td><td><asp:TextBox ID="snppServerName" runat="server"></asp:TextBox></td></tr>
        <tr><td>Caller Id</td><td><asp:TextBox ID="snppCallerId" runat="server"></asp:TextBox></td></tr>
        <tr><td>Pager Id</td><td><asp:TextBox ID="snppPagerId" runat="server"></asp:TextBox></td></tr>
        <tr><td>Message</td><td><asp:TextBox ID="snppMessage" runat="server"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="cmdSNPP" runat="server" Text="Send" OnClick="cmdSNPP_Click" /></td></tr>
    </table>
    <h3>SMPP</h3>
    <table class="form">
        <tr><td>Server</td><td><asp:TextBox ID="smppServerName" runat="server"></asp:TextBox></td></tr>
        <tr><td>User Id</td><td><asp:TextBox ID="smppUserId" runat="server"></asp:TextBox></td></tr>
        <tr><td>Password</td><td><asp:TextBox ID="smppPassword" runat="server"></asp:TextBox></td></tr>
        <tr><td>Address</td><td><asp:TextBox ID="smppAddress" runat="server"></asp:TextBox></td></tr>
        <tr><td>Message</td><td><asp:TextBox ID="smppMessage" runat="server"></asp:TextBox></td></tr>
        <tr><td>System Type</td><td><asp:TextBox ID="smppSystemType" runat="server"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="cmdSMPP" runat="server" Text="Send" OnClick="cmdSMPP_Click" /></td></tr>
    </table>
    <h3>Fax</h3>
    <table class="form">
        <tr><td>Fax Number</td><td><asp:TextBox ID="txtFaxNumber" runat="server"></asp:TextBox></td></tr>
        <tr><td>Recipient</td><td><asp:TextBox ID="txtRecipName" runat="server"></asp:TextBox></td></tr>
        <tr><td>Cover Page</td><td><asp:DropDownList ID="ddlCoverpage" runat="server"><asp:ListItem Value="" Text="(none)" /><asp:ListItem Value="Standard" Text="Standard" /></asp:DropDownList></td></tr>
        <tr><td>Comments</td><td><asp:TextBox ID="txtComments" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
        <tr><td></td><td><asp:Button ID="cmdFax" runat="server" Text="Send" OnClick="cmdFax_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
