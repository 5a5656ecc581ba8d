<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_UC_ProductKeyList" %>
<table class="form">
    <tr><td>Vendor</td><td><asp:DropDownList ID="ddlVendor" runat="server"></asp:DropDownList></td>
        <td>Product</td><td><asp:DropDownList ID="ddlProductName" runat="server"></asp:DropDownList></td>
        <td><asp:Button ID="BtSearch" runat="server" Text="Search" OnClick="BtSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ProductKeyID"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="VendorName" HeaderText="Vendor" SortExpression="VendorName" />
        <asp:BoundField DataField="ProductName" HeaderText="Product" SortExpression="ProductName" />
        <asp:BoundField DataField="ProductKey" HeaderText="Product Key" />
        <asp:BoundField DataField="ProductCode" HeaderText="Product Code" />
        <asp:BoundField DataField="ExpiryDate" HeaderText="Expiry Date" SortExpression="ExpiryDate" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="Description" HeaderText="Description" HtmlEncode="false" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField HeaderText="Grant">
            <ItemTemplate><a href="javascript:void(0);" onclick="OpenUrl('Content.aspx?Page=Common/GrantAccess&amp;ID=<%# Eval("ProductKeyID") %>&amp;type=<%# GetGrantType() %>', 800, 600)">Grant</a></ItemTemplate>
        </asp:TemplateField>
        <asp:HyperLinkField Text="View" DataNavigateUrlFields="ProductKeyID" DataNavigateUrlFormatString="~/Content.aspx?Page=Product/UC_ProductKeyView&ProductKeyID={0}" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
