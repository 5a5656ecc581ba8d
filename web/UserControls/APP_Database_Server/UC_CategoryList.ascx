<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_UC_CategoryList" %>
<table class="form">
    <tr><td>Category</td><td><asp:TextBox ID="txtCategory" runat="server"></asp:TextBox></td>
        <td>Notes</td><td><asp:TextBox ID="txtDescription" runat="server"></asp:TextBox></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="ID" HeaderText="ID" SortExpression="ID" />
        <asp:BoundField DataField="Category" HeaderText="Category" SortExpression="Category" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:HyperLinkField Text="View" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="~/Content.aspx?Page=APP_Database_Server/UC_CategoryView&ID={0}" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
