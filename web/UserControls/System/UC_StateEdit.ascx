<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_System_UC_StateEdit" %>
<table class="form">
    <tr><td>Country</td><td><asp:DropDownList ID="ddlCountry" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Name *</td><td><asp:TextBox ID="txtName" runat="server"></asp:TextBox><asp:RequiredFieldValidator ID="rfvName" runat="server" ControlToValidate="txtName" ErrorMessage="Name is required." Display="Dynamic" /></td></tr>
    <tr><td>Abbreviation</td><td><asp:TextBox ID="txtAbbreviation" runat="server"></asp:TextBox></td></tr>
    <tr><td>Description</td><td><asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" Columns="50"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Store" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
