<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_UC_ComplianceRegulationsEdit" %>
<table class="form">
    <tr><td>Compliance</td><td><asp:TextBox ID="txtCompliance" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txtCompliance" ErrorMessage="*" /></td></tr>
    <tr><td>Description</td><td><asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
