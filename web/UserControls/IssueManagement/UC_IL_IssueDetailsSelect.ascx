<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_IssueManagement_UC_IL_IssueDetailsSelect" %>
<%@ Register TagPrefix="uc" TagName="PageButton" Src="~/UserControls/Common/PageButton.ascx" %>
<%@ Register TagPrefix="uc" TagName="GetPageData" Src="~/UserControls/Common/GetPageData.ascx" %>
<table class="form">
    <tr><td>Issue Title</td><td><asp:TextBox ID="txtIssueName" runat="server" /></td>
        <td>Issue Category</td><td><asp:DropDownList ID="ddlIssueCategory" runat="server"><asp:ListItem Value="">All</asp:ListItem><asp:ListItem>Performance</asp:ListItem><asp:ListItem>Availability</asp:ListItem><asp:ListItem>Security</asp:ListItem><asp:ListItem>Backup</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td>
        <td>Priority</td><td><asp:DropDownList ID="ddlPriority" runat="server"><asp:ListItem Value="">All</asp:ListItem><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Application</td><td><asp:TextBox ID="txtApplicationName" runat="server" /></td>
        <td>Database</td><td><asp:TextBox ID="txtDatabaseName" runat="server" /></td>
        <td>Server</td><td><asp:TextBox ID="txtServerName" runat="server" /></td></tr>
    <tr><td></td><td colspan="5"><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
        <input type="button" value="OK" onclick="ReturnSelectedRows(['strID', 'IssueName', 'DateResolved'])" />
        <input type="button" value="Close" onclick="CloseSelf()" /></td></tr>
</table>
<uc:GetPageData ID="GetPageData1" runat="server" />
<uc:PageButton ID="PageButton1" runat="server" />
