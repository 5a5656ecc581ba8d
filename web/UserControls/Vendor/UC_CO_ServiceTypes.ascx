<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_UC_CO_ServiceTypes" %>
<table class="form">
    <tr><td>Service Type</td><td><asp:TextBox ID="txtServiceTypeName" runat="server"></asp:TextBox></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ServiceTypeID"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting" OnSorting="gvList_Sorting" OnRowCreated="gvList_RowCreated">
    <Columns>
        <asp:BoundField DataField="ServiceTypeName" HeaderText="Service Type" SortExpression="ServiceTypeName" />
        <asp:BoundField DataField="Description" HeaderText="Description" HtmlEncode="false" />
        <asp:HyperLinkField Text="View" DataNavigateUrlFields="ServiceTypeID" DataNavigateUrlFormatString="~/Content.aspx?Page=Vendor/UC_CO_ServiceTypesView&ServiceTypeID={0}" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
