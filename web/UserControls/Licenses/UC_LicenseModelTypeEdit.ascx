<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Licenses_UC_LicenseModelTypeEdit" %>
<table class="form">
    <tr><td>Type</td><td><asp:TextBox ID="txtModelTypeName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Description</td><td><asp:TextBox ID="txtModelTypeDescription" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
