<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_IssueManagement_UC_IL_LessonsLearnedList" %>
<table class="form">
    <tr><td>Summary</td><td><asp:TextBox ID="txtSummary" runat="server" /></td>
        <td>Recommendations</td><td><asp:TextBox ID="txtRecommendations" runat="server" /></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID"
    OnSorting="gvList_Sorting" OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting">
    <Columns>
        <asp:BoundField DataField="IssueName" HeaderText="Issue" SortExpression="IssueName" />
        <asp:BoundField DataField="Summary" HeaderText="Summary" SortExpression="Summary" HtmlEncode="false" />
        <asp:BoundField DataField="Recommendations" HeaderText="Recommendations" HtmlEncode="false" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:HyperLinkField Text="View" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="~/Content.aspx?Page=IssueManagement/UC_IL_LessonsLearnedView&ID={0}" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
