<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Licenses_UC_LicenseModelTypeList" %>
<table class="form">
    <tr><td>Type</td><td><asp:TextBox ID="txtType" runat="server"></asp:TextBox></td>
        <td>Description</td><td><asp:TextBox ID="txtDescription" runat="server"></asp:TextBox></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="TypeId"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="TypeId" HeaderText="ID" SortExpression="TypeId" />
        <asp:BoundField DataField="Type" HeaderText="Type" SortExpression="Type" />
        <asp:BoundField DataField="Description" HeaderText="Description" HtmlEncode="false" />
        <asp:HyperLinkField Text="View" DataNavigateUrlFields="TypeId" DataNavigateUrlFormatString="~/Content.aspx?Page=Licenses/UC_LicenseModelTypeViewl&LicenseModelTypeID={0}" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
