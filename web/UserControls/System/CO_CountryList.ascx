<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_System_CO_CountryList" %>
<table class="form">
    <tr><td>Name</td><td><asp:TextBox ID="txtName" runat="server"></asp:TextBox></td>
        <td>Symbol</td><td><asp:TextBox ID="txtSymbol" runat="server"></asp:TextBox></td>
        <td>Description</td><td><asp:TextBox ID="txtDescription" runat="server"></asp:TextBox></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID" CssClass="grid"
    OnSorting="gvList_Sorting" OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting">
    <Columns>
        <asp:TemplateField HeaderText="View"><ItemTemplate><a href="#" onclick="return OpenUrl('Content.aspx?Page=System/CO_CountryView&amp;ID=<%# Eval("ID") %>', 600, 300)">View</a></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="Name" HeaderText="Name" SortExpression="Name" />
        <asp:BoundField DataField="Symbol" HeaderText="Symbol" SortExpression="Symbol" />
        <asp:BoundField DataField="Description" HeaderText="Description" SortExpression="Description" />
        <asp:HyperLinkField Text="States" HeaderText="States" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="~/Content.aspx?Page=System/UC_StateList&amp;CountryID={0}" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
