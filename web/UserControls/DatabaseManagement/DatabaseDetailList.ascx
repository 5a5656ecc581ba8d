<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DatabaseManagement_DatabaseDetailList" %>
<table class="form">
    <tr><td>DBMS</td><td><asp:DropDownList ID="ddlDBMSTypeID" runat="server"></asp:DropDownList></td>
        <td>Category</td><td><asp:DropDownList ID="ddlDatabaseCategory" runat="server"><asp:ListItem>--</asp:ListItem><asp:ListItem>Backup</asp:ListItem><asp:ListItem>Certification</asp:ListItem><asp:ListItem>Compliance</asp:ListItem><asp:ListItem>Demonstration</asp:ListItem><asp:ListItem>Development</asp:ListItem><asp:ListItem>Peer</asp:ListItem><asp:ListItem>Production</asp:ListItem><asp:ListItem>QA</asp:ListItem><asp:ListItem>Reporting</asp:ListItem><asp:ListItem>Test</asp:ListItem><asp:ListItem>Training</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td>
        <td>Type</td><td><asp:DropDownList ID="ddlDatabaseType" runat="server"><asp:ListItem>--</asp:ListItem><asp:ListItem>OLTP</asp:ListItem><asp:ListItem>Data Warehouse</asp:ListItem><asp:ListItem>Mixed</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td>
        <td>Priority</td><td><asp:DropDownList ID="ddlPriority" runat="server"><asp:ListItem>--</asp:ListItem><asp:ListItem>Mission Critical</asp:ListItem><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem><asp:ListItem>None</asp:ListItem></asp:DropDownList></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID"
    OnSorting="gvList_Sorting" OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting">
    <Columns>
        <asp:BoundField DataField="DBMS" HeaderText="DBMS" SortExpression="DBMS" />
        <asp:BoundField DataField="InstanceName" HeaderText="Instance" SortExpression="InstanceName" />
        <asp:BoundField DataField="DatabaseName" HeaderText="Database" SortExpression="DatabaseName" />
        <asp:BoundField DataField="ServerName" HeaderText="Server" SortExpression="ServerName" />
        <asp:BoundField DataField="DatabaseCategory" HeaderText="Category" SortExpression="DatabaseCategory" />
        <asp:BoundField DataField="DatabaseType" HeaderText="Type" SortExpression="DatabaseType" />
        <asp:BoundField DataField="Priority" HeaderText="Priority" SortExpression="Priority" />
        <asp:TemplateField HeaderText="Cluster"><ItemTemplate><%# GetCluster(Eval("Cluster")) %></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="PrimaryDBA" HeaderText="Primary DBA" SortExpression="PrimaryDBA" />
        <asp:BoundField DataField="Status" HeaderText="Status" SortExpression="Status" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField HeaderText="Records"><ItemTemplate>
            <a href="Content.aspx?Page=DatabaseManagement/DataGrowthTrackingList&amp;DatabaseDetailID=<%# Eval("ID") %>">Growth</a>
            <a href="Content.aspx?Page=DatabaseManagement/DisasterRecoveryPlanList&amp;DatabaseDetailID=<%# Eval("ID") %>">DR</a>
            <a href="Content.aspx?Page=DatabaseManagement/MttrActivityList&amp;DatabaseDetailID=<%# Eval("ID") %>">MTTR</a>
            <a href="Content.aspx?Page=Databases/UC_DB_DBMSBackupsList&amp;DatabaseDetailID=<%# Eval("ID") %>">Backups</a>
            <a href="Content.aspx?Page=Databases/UC_DB_DBMSJobsList&amp;DatabaseDetailID=<%# Eval("ID") %>">Jobs</a>
            <a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=UC_DocumentationManageList&amp;RelatedID=<%# Eval("ID") %>&amp;FoldTypeID=<%# GetFoldType() %>&amp;title=Manage Database Detail Documentations', 800, 600)">Documents</a>
        </ItemTemplate></asp:TemplateField>
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
