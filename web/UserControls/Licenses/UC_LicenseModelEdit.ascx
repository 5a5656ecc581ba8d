<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Licenses_UC_LicenseModelEdit" %>
<table class="form">
    <tr><td>Model Name</td><td><asp:TextBox ID="txtModelName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Model Type</td><td><asp:DropDownList ID="ddlModelType" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Vendor</td><td><asp:DropDownList ID="ddlVendor" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlVendor_SelectedIndexChanged"></asp:DropDownList></td></tr>
    <tr><td>Product</td><td><asp:DropDownList ID="ddlProduct" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Software Edition</td><td><asp:TextBox ID="txtSoftwareEdition" runat="server"></asp:TextBox></td></tr>
    <tr><td>Version</td><td><asp:TextBox ID="txtVersion" runat="server"></asp:TextBox></td></tr>
    <tr><td>Description</td><td><asp:TextBox ID="txtModelDescription" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
