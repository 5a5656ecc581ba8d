<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Product_UC_CO_DocumentLibraryList" %>
<table class="form">
    <tr><td>Vendor</td><td><asp:DropDownList ID="ddlVendor" runat="server"></asp:DropDownList></td>
        <td>Product</td><td><asp:DropDownList ID="ddlProduct" runat="server"></asp:DropDownList></td>
        <td>Document Type</td><td><asp:DropDownList ID="ddlDocument" runat="server">
            <asp:ListItem Value="">--</asp:ListItem>
            <asp:ListItem>Installation Guide</asp:ListItem>
            <asp:ListItem>User Guide</asp:ListItem>
            <asp:ListItem>Release Notes</asp:ListItem>
            <asp:ListItem>White Paper</asp:ListItem>
            <asp:ListItem>Other</asp:ListItem>
        </asp:DropDownList></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="Add_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="VendorName" HeaderText="Vendor" SortExpression="VendorName" />
        <asp:BoundField DataField="ProductName" HeaderText="Product" SortExpression="ProductName" />
        <asp:BoundField DataField="DocumentType" HeaderText="Document Type" SortExpression="DocumentType" />
        <asp:BoundField DataField="DocumentName" HeaderText="Document Name" SortExpression="DocumentName" />
        <asp:BoundField DataField="Description" HeaderText="Description" HtmlEncode="false" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField HeaderText="Documents">
            <ItemTemplate><a href="javascript:void(0);" onclick="OpenUrl('Content.aspx?Page=UC_DocumentationManageList&amp;RelatedID=<%# Eval("ID") %>&amp;FoldTypeID=<%# GetFoldType() %>&amp;title=Documents', 800, 600)">Documents</a></ItemTemplate>
        </asp:TemplateField>
        <asp:HyperLinkField Text="View" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="~/Content.aspx?Page=Product/UC_CO_DocumentLibraryView&ID={0}" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
