<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_IssueManagement_UC_FollowUpActivitiesList" %>
<table class="form">
    <tr><td>Issue Title</td><td><asp:TextBox ID="txtIssueTitle" runat="server" /></td>
        <td>Activity Title</td><td><asp:TextBox ID="txtActivityTitle" runat="server" /></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID"
    OnSorting="gvList_Sorting" OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting">
    <Columns>
        <asp:BoundField DataField="IssueName" HeaderText="Issue" SortExpression="IssueName" />
        <asp:BoundField DataField="ActivityTitle" HeaderText="Activity Title" SortExpression="ActivityTitle" />
        <asp:BoundField DataField="ActivityStatus" HeaderText="Status" SortExpression="ActivityStatus" />
        <asp:BoundField DataField="Priority" HeaderText="Priority" SortExpression="Priority" />
        <asp:BoundField DataField="PlannedEndDate" HeaderText="Planned End" SortExpression="PlannedEndDate" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="AlertDate" HeaderText="Alert Date" SortExpression="AlertDate" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="Description" HeaderText="Description" HtmlEncode="false" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:HyperLinkField Text="View" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="~/Content.aspx?Page=IssueManagement/UC_FollowUpActivitiesView&ID={0}" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
