<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_ProjectManagement_ProjectDetailSelect" %>
<%@ Register TagPrefix="uc" TagName="PageButton" Src="~/UserControls/Common/PageButton.ascx" %>
<%@ Register TagPrefix="uc" TagName="GetPageData" Src="~/UserControls/Common/GetPageData.ascx" %>
<table class="form">
    <tr><td>Project Name</td><td><asp:TextBox ID="txtProjectName" runat="server" /></td>
        <td>Category</td><td><asp:DropDownList ID="ddlCategory" runat="server"><asp:ListItem Value="">All</asp:ListItem><asp:ListItem>Upgrade</asp:ListItem><asp:ListItem>Migration</asp:ListItem><asp:ListItem>Installation</asp:ListItem><asp:ListItem>Maintenance</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td>
        <td>Priority</td><td><asp:DropDownList ID="ddlPriority" runat="server"><asp:ListItem Value="">All</asp:ListItem><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Application</td><td><asp:TextBox ID="txtApplicationName" runat="server" /></td>
        <td>Database</td><td><asp:TextBox ID="txtDatabaseName" runat="server" /></td>
        <td>Server</td><td><asp:TextBox ID="txtServerName" runat="server" /></td></tr>
    <tr><td></td><td colspan="5"><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
        <input type="button" value="OK" onclick="ReturnSelectedRows(['strID', 'ProjectName'])" />
        <input type="button" value="Close" onclick="CloseSelf()" /></td></tr>
</table>
<uc:GetPageData ID="GetPageData1" runat="server" />
<uc:PageButton ID="PageButton1" runat="server" />
