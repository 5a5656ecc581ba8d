<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Databases_UC_DB_DBMSBackupsList" %>
<table class="form">
    <tr><td>Backup Method</td><td><asp:TextBox ID="txtBackupMethod" runat="server"></asp:TextBox></td>
        <td>Database</td><td><asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox></td>
        <td>Backup Type</td><td><asp:DropDownList ID="ddlBackupType" runat="server"><asp:ListItem>--</asp:ListItem><asp:ListItem>Full</asp:ListItem><asp:ListItem>Incremental</asp:ListItem><asp:ListItem>Differential</asp:ListItem><asp:ListItem>Log</asp:ListItem></asp:DropDownList></td>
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
        <asp:BoundField DataField="BackupMethod" HeaderText="Backup Method" SortExpression="BackupMethod" />
        <asp:BoundField DataField="BackupType" HeaderText="Backup Type" SortExpression="BackupType" />
        <asp:BoundField DataField="Recurrence" HeaderText="Recurrence" SortExpression="Recurrence" />
        <asp:BoundField DataField="BackupMedia" HeaderText="Media" SortExpression="BackupMedia" />
        <asp:BoundField DataField="BackupSoftware" HeaderText="Backup Software" SortExpression="BackupSoftware" />
        <asp:BoundField DataField="MediaManagementSoftware" HeaderText="Media Management" />
        <asp:BoundField DataField="BackupCompressionSoftware" HeaderText="Compression" />
        <asp:BoundField DataField="BackupDuration" HeaderText="Duration (hours)" SortExpression="BackupDuration" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField HeaderText="Documents"><ItemTemplate><a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=UC_DocumentationManageList&amp;RelatedID=<%# Eval("ID") %>&amp;FoldTypeID=<%# GetFoldType() %>&amp;title=Manage Database Backups Documentations', 800, 600)">Documents</a></ItemTemplate></asp:TemplateField>
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
