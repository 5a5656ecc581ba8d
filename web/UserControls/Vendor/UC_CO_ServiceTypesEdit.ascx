<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Vendor_UC_CO_ServiceTypesEdit" %>
<table class="form">
    <tr><td>Service Type</td><td><asp:TextBox ID="txtModelTypeName" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="rfvModelTypeName" runat="server" ControlToValidate="txtModelTypeName" ErrorMessage="Required" CssClass="error" /></td></tr>
    <tr><td>Description</td><td><asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
