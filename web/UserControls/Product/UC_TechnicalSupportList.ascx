<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_TechnicalSupportList" %>
<table class="form">
    <tr><td>Vendor</td><td><asp:DropDownList ID="ddlVendor" runat="server"></asp:DropDownList></td>
        <td>Product</td><td><asp:DropDownList ID="ddlProduct" runat="server"></asp:DropDownList></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="TechnicalSupportID"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="VendorName" HeaderText="Vendor" SortExpression="VendorName" />
        <asp:BoundField DataField="ProductName" HeaderText="Product" SortExpression="ProductName" />
        <asp:BoundField DataField="CustomerIdentificationNumber" HeaderText="Customer ID Number" />
        <asp:BoundField DataField="WebLink" HeaderText="Web Link" />
        <asp:BoundField DataField="LoginID" HeaderText="Login ID" />
        <asp:BoundField DataField="Password" HeaderText="Password" />
        <asp:BoundField DataField="CompanyCode" HeaderText="Company Code" />
        <asp:BoundField DataField="SupportType" HeaderText="Support Type" SortExpression="SupportType" />
        <asp:BoundField DataField="SupportCode" HeaderText="Support Code" />
        <asp:BoundField DataField="SLA" HeaderText="SLA" />
        <asp:BoundField DataField="SupportDescription" HeaderText="Description" HtmlEncode="false" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField HeaderText="Grant">
            <ItemTemplate><a href="javascript:void(0);" onclick="OpenUrl('Content.aspx?Page=Common/GrantAccess&amp;ID=<%# Eval("TechnicalSupportID") %>&amp;type=<%# GetGrantType() %>', 800, 600)">Grant</a></ItemTemplate>
        </asp:TemplateField>
        <asp:HyperLinkField Text="View" DataNavigateUrlFields="TechnicalSupportID" DataNavigateUrlFormatString="~/Content.aspx?Page=Product/UC_ViewTechnicalSupport&ID={0}" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
