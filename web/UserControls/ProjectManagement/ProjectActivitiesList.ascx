<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_ProjectManagement_ProjectActivitiesList" %>
<table class="form">
    <tr><td>Task Name</td><td><asp:TextBox ID="txtTaskName" runat="server" /></td>
        <td>Priority</td><td><asp:DropDownList ID="ddlPriority" runat="server"><asp:ListItem Value="">All</asp:ListItem><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem></asp:DropDownList></td>
        <td>Status</td><td><asp:DropDownList ID="ddlStatus" runat="server"><asp:ListItem Value="">All</asp:ListItem><asp:ListItem>Not Started</asp:ListItem><asp:ListItem>In Progress</asp:ListItem><asp:ListItem>Complete</asp:ListItem></asp:DropDownList></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID"
    OnSorting="gvList_Sorting" OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting">
    <Columns>
        <asp:BoundField DataField="ProjectName" HeaderText="Project" SortExpression="ProjectName" />
        <asp:BoundField DataField="TaskName" HeaderText="Task Name" SortExpression="TaskName" />
        <asp:BoundField DataField="Priority" HeaderText="Priority" SortExpression="Priority" />
        <asp:BoundField DataField="Progress" HeaderText="Progress (%)" SortExpression="Progress" DataFormatString="{0:f0}" />
        <asp:BoundField DataField="Status" HeaderText="Status" SortExpression="Status" />
        <asp:BoundField DataField="TargetEndDate" HeaderText="Target End" SortExpression="TargetEndDate" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="AlertDate" HeaderText="Alert Date" SortExpression="AlertDate" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="Description" HeaderText="Description" HtmlEncode="false" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
