<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_UC_ProductList" %>
<table class="form">
    <tr><td>Vendor</td><td><asp:DropDownList ID="ddlVendor" runat="server"></asp:DropDownList></td>
        <td>Product Name</td><td><asp:TextBox ID="txProductName" runat="server"></asp:TextBox></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ProductID"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="VendorName" HeaderText="Vendor" SortExpression="VendorName" />
        <asp:BoundField DataField="ProductName" HeaderText="Product Name" SortExpression="ProductName" />
        <asp:BoundField DataField="ProductSuit" HeaderText="Product Suite" SortExpression="ProductSuit" />
        <asp:BoundField DataField="ProductVersion" HeaderText="Version" SortExpression="ProductVersion" />
        <asp:BoundField DataField="ProductEdition" HeaderText="Edition" SortExpression="ProductEdition" />
        <asp:BoundField DataField="ProductDescription" HeaderText="Description" HtmlEncode="false" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:HyperLinkField Text="View" DataNavigateUrlFields="ProductID" DataNavigateUrlFormatString="~/Content.aspx?Page=Product/UC_ViewProduct&ProductID={0}" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
