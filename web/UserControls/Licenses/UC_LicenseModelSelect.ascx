<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Licenses_UC_LicenseModelSelect" %>
<table class="form">
    <tr><td>Vendor</td><td><asp:DropDownList ID="ddlVendor" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlVendor_SelectedIndexChanged"></asp:DropDownList></td>
        <td>Product</td><td><asp:DropDownList ID="ddlProduct" runat="server"></asp:DropDownList></td>
        <td><asp:Button ID="Search" runat="server" Text="Search" OnClick="Search_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="LicenseModelID" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="ModelName" HeaderText="Model Name" SortExpression="ModelName" />
        <asp:BoundField DataField="Type" HeaderText="Model Type" SortExpression="Type" />
        <asp:BoundField DataField="OrganizationName" HeaderText="Vendor" SortExpression="OrganizationName" />
        <asp:BoundField DataField="ProductName" HeaderText="Product" SortExpression="ProductName" />
        <asp:BoundField DataField="ModelDescription" HeaderText="Description" HtmlEncode="false" />
    </Columns>
</asp:GridView>
<input type="button" value="Close" onclick="CloseSelf()" />
