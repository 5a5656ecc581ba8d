<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_ProjectManagement_ProjectDetailList" %>
<table class="form">
    <tr><td>Project Name</td><td><asp:TextBox ID="txtProjectName" runat="server" /></td>
        <td>Category</td><td><asp:DropDownList ID="ddlCategory" runat="server"><asp:ListItem Value="">All</asp:ListItem><asp:ListItem>Upgrade</asp:ListItem><asp:ListItem>Migration</asp:ListItem><asp:ListItem>Installation</asp:ListItem><asp:ListItem>Maintenance</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td>
        <td>Priority</td><td><asp:DropDownList ID="ddlPriority" runat="server"><asp:ListItem Value="">All</asp:ListItem><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Application</td><td><asp:TextBox ID="txtApplicationName" runat="server" /></td>
        <td>Database</td><td><asp:TextBox ID="txtDatabaseName" runat="server" /></td>
        <td>Server</td><td><asp:TextBox ID="txtServerName" runat="server" /></td></tr>
    <tr><td></td><td colspan="5"><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
        <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID"
    OnSorting="gvList_Sorting" OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting">
    <Columns>
        <asp:TemplateField HeaderText="Related To" SortExpression="SystemType"><ItemTemplate><asp:HyperLink ID="hl" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="ProjectName" HeaderText="Project Name" SortExpression="ProjectName" />
        <asp:BoundField DataField="Category" HeaderText="Category" SortExpression="Category" />
        <asp:BoundField DataField="Priority" HeaderText="Priority" SortExpression="Priority" />
        <asp:BoundField DataField="Status" HeaderText="Status" SortExpression="Status" />
        <asp:BoundField DataField="PlannedStartDate" HeaderText="Planned Start" SortExpression="PlannedStartDate" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="PlannedFinishDate" HeaderText="Planned Finish" SortExpression="PlannedFinishDate" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="Description" HeaderText="Description" HtmlEncode="false" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField><ItemTemplate>
            <a href="Content.aspx?Page=ProjectManagement/ProjectDetailView&amp;ID=<%# Eval("ID") %>">View</a>
            <a href="Content.aspx?Page=ProjectManagement/ProjectActivitiesList&amp;ProjectDetailID=<%# Eval("ID") %>">Activities</a>
        </ItemTemplate></asp:TemplateField>
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
