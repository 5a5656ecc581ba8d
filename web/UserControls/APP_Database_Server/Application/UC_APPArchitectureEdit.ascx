<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_Application_UC_APPArchitectureEdit" %>
<table class="form">
    <tr><td>Architecture Type</td><td><asp:DropDownList ID="ddlType" runat="server">
        <asp:ListItem>Client/Server</asp:ListItem><asp:ListItem>Web</asp:ListItem><asp:ListItem>N-Tier</asp:ListItem><asp:ListItem>Desktop</asp:ListItem><asp:ListItem>Mainframe</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Sub Type</td><td><asp:TextBox ID="txtSubType" runat="server"></asp:TextBox></td></tr>
    <tr><td>Development Platform</td><td><asp:TextBox ID="txtPlatform" runat="server"></asp:TextBox></td></tr>
    <tr><td>Platform Version</td><td><asp:TextBox ID="txtPlatformVersion" runat="server"></asp:TextBox></td></tr>
    <tr><td>SDK</td><td><asp:TextBox ID="txtSDK" runat="server"></asp:TextBox></td></tr>
    <tr><td>Detail</td><td><asp:TextBox ID="txtDetail" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" />
        <asp:HyperLink ID="hlDocuments" runat="server" Visible="false"></asp:HyperLink></td></tr>
</table>
