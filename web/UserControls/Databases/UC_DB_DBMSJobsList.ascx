<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Databases_UC_DB_DBMSJobsList" %>
<table class="form">
    <tr><td>Title</td><td><asp:TextBox ID="txtTitle" runat="server"></asp:TextBox></td>
        <td>Database</td><td><asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox></td>
        <td>Importance</td><td><asp:DropDownList ID="ddlImportance" runat="server"><asp:ListItem>--</asp:ListItem><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem></asp:DropDownList></td>
        <td>Job Type</td><td><asp:DropDownList ID="ddlJobType" runat="server"><asp:ListItem>--</asp:ListItem><asp:ListItem>Backup</asp:ListItem><asp:ListItem>Maintenance</asp:ListItem><asp:ListItem>Statistics</asp:ListItem><asp:ListItem>Data Load</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID"
    OnSorting="gvList_Sorting" OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting">
    <Columns>
        <asp:BoundField DataField="Title" HeaderText="Title" SortExpression="Title" />
        <asp:BoundField DataField="DBMS" HeaderText="DBMS" SortExpression="DBMS" />
        <asp:BoundField DataField="InstanceName" HeaderText="Instance" SortExpression="InstanceName" />
        <asp:BoundField DataField="DatabaseName" HeaderText="Database" SortExpression="DatabaseName" />
        <asp:BoundField DataField="Importance" HeaderText="Importance" SortExpression="Importance" />
        <asp:BoundField DataField="JobType" HeaderText="Job Type" SortExpression="JobType" />
        <asp:BoundField DataField="HostServer" HeaderText="Host Server" SortExpression="HostServer" />
        <asp:BoundField DataField="Recurrence" HeaderText="Recurrence" SortExpression="Recurrence" />
        <asp:BoundField DataField="NetTime" HeaderText="Net Time (hours)" SortExpression="NetTime" />
        <asp:BoundField DataField="Description" HeaderText="Description" HtmlEncode="false" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField HeaderText="Documents"><ItemTemplate><a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=UC_DocumentationManageList&amp;RelatedID=<%# Eval("ID") %>&amp;FoldTypeID=<%# GetFoldType() %>&amp;title=Manage Database Jobs Documentations', 800, 600)">Documents</a></ItemTemplate></asp:TemplateField>
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
