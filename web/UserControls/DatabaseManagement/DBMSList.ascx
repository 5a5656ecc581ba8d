<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DatabaseManagement_DBMSList" %>
<table class="form">
    <tr><td>DBMS</td><td><asp:TextBox ID="txtDBMS" runat="server"></asp:TextBox></td>
        <td>Vendor</td><td><asp:TextBox ID="txtDBVendor" runat="server"></asp:TextBox></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID"
    OnSorting="gvList_Sorting" OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting">
    <Columns>
        <asp:BoundField DataField="DBVendor" HeaderText="Vendor" SortExpression="DBVendor" />
        <asp:BoundField DataField="DBMS" HeaderText="DBMS" SortExpression="DBMS" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:HyperLinkField Text="View" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="~/Content.aspx?Page=DatabaseManagement/DBMSView&ID={0}" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
