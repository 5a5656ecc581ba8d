<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DatabaseManagement_DisasterRecoveryPlanList" %>
<table class="form">
    <tr><td>Database</td><td><asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox></td>
        <td>DR Category</td><td><asp:DropDownList ID="ddlDRCategory" runat="server"><asp:ListItem>--</asp:ListItem><asp:ListItem>Standby Database</asp:ListItem><asp:ListItem>Replication</asp:ListItem><asp:ListItem>Cluster Failover</asp:ListItem><asp:ListItem>Backup and Restore</asp:ListItem></asp:DropDownList></td>
        <td>Data Tolerance</td><td><asp:DropDownList ID="ddlDataTolerance" runat="server"><asp:ListItem>--</asp:ListItem><asp:ListItem>No Data Loss</asp:ListItem><asp:ListItem>Minutes</asp:ListItem><asp:ListItem>Hours</asp:ListItem><asp:ListItem>Days</asp:ListItem></asp:DropDownList></td>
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
        <asp:BoundField DataField="DRCategory" HeaderText="DR Category" SortExpression="DRCategory" />
        <asp:BoundField DataField="DRSLA" HeaderText="DR SLA" SortExpression="DRSLA" />
        <asp:BoundField DataField="DataTolerance" HeaderText="Data Tolerance" SortExpression="DataTolerance" />
        <asp:BoundField DataField="TargetServerName" HeaderText="Target Server" SortExpression="TargetServerName" />
        <asp:BoundField DataField="DatabaseTool" HeaderText="Database Tool" />
        <asp:BoundField DataField="OSTool" HeaderText="OS Tool" />
        <asp:BoundField DataField="NetworkTool" HeaderText="Network Tool" />
        <asp:BoundField DataField="ApplicationTool" HeaderText="Application Tool" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField HeaderText="Documents"><ItemTemplate><a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=UC_DocumentationManageList&amp;RelatedID=<%# Eval("ID") %>&amp;FoldTypeID=<%# GetFoldType() %>&amp;title=Manage Disaster Recovery Plan Documentations', 800, 600)">Documents</a></ItemTemplate></asp:TemplateField>
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
