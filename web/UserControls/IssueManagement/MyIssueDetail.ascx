<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_IssueManagement_MyIssueDetail" %>
<h3>My Issues</h3>
<table class="form">
    <tr><td>Issue Title</td><td><asp:TextBox ID="txtIssueName" runat="server" /></td>
        <td>Issue Category</td><td><asp:DropDownList ID="ddlIssueCategory" runat="server"><asp:ListItem Value="">All</asp:ListItem><asp:ListItem>Performance</asp:ListItem><asp:ListItem>Availability</asp:ListItem><asp:ListItem>Security</asp:ListItem><asp:ListItem>Backup</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td>
        <td>Priority</td><td><asp:DropDownList ID="ddlPriority" runat="server"><asp:ListItem Value="">All</asp:ListItem><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Application</td><td><asp:TextBox ID="txtApplicationName" runat="server" /></td>
        <td>Database</td><td><asp:TextBox ID="txtDatabaseName" runat="server" /></td>
        <td>Server</td><td><asp:TextBox ID="txtServerName" runat="server" /></td></tr>
    <tr><td></td><td colspan="5"><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID"
    OnSorting="gvList_Sorting" OnRowDataBound="gvList_RowDataBound">
    <Columns>
        <asp:TemplateField HeaderText="Related To" SortExpression="SystemType"><ItemTemplate><asp:HyperLink ID="hl" runat="server" /></ItemTemplate></asp:TemplateField>
        <asp:BoundField DataField="IssueName" HeaderText="Title" SortExpression="IssueName" />
        <asp:BoundField DataField="IssueCategory" HeaderText="Category" SortExpression="IssueCategory" />
        <asp:BoundField DataField="Severity" HeaderText="Severity" SortExpression="Severity" />
        <asp:BoundField DataField="Priority" HeaderText="Priority" SortExpression="Priority" />
        <asp:BoundField DataField="Status" HeaderText="Status" SortExpression="Status" />
        <asp:BoundField DataField="ReportName" HeaderText="Reported By" SortExpression="ReportName" />
        <asp:BoundField DataField="TargetDate" HeaderText="Target Date" SortExpression="TargetDate" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="ImpactAssessment" HeaderText="Impact Assessment" HtmlEncode="false" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField><ItemTemplate>
            <a href="javascript:void(0);" onclick="OpenUrl('Content.aspx?Page=Common/GrantAccess&amp;ID=<%# Eval("ID") %>&amp;type=<%# GetGrantType() %>', 800, 600)">Grant</a>
        </ItemTemplate></asp:TemplateField>
    </Columns>
</asp:GridView>
