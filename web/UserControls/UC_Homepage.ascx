<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_UC_Homepage" %>
<%@ Register TagPrefix="uc" TagName="MyDatabaseByRole" Src="~/UserControls/Report/MyDatabaseByRole.ascx" %>
<%@ Register TagPrefix="uc" TagName="MyDatabaseByCategory" Src="~/UserControls/Report/MyDatabaseByCategory.ascx" %>
<%@ Register TagPrefix="uc" TagName="MyDatabaseByPriority" Src="~/UserControls/Report/MyDatabaseByPriority.ascx" %>
<h3><asp:HyperLink ID="hlMyDatabase" runat="server" Text="My Databases"></asp:HyperLink></h3>
<uc:MyDatabaseByRole ID="MyDatabaseByRole1" runat="server" />
<uc:MyDatabaseByCategory ID="MyDatabaseByCategory1" runat="server" />
<uc:MyDatabaseByPriority ID="MyDatabaseByPriority1" runat="server" />
<h3><asp:HyperLink ID="hlMyProjects" runat="server" Text="My Projects"></asp:HyperLink></h3>
<table class="grid">
    <tr><td>Active</td><td><asp:Label ID="lblProjectActive" runat="server"></asp:Label></td></tr>
    <tr><td>Due this week</td><td><asp:Label ID="lblProjectDueThisWeek" runat="server"></asp:Label></td></tr>
    <tr><td>Overdue</td><td><asp:Label ID="lblProjectOverDue" runat="server"></asp:Label></td></tr>
</table>
<h3><asp:HyperLink ID="hlMyActivities" runat="server" Text="My Activities"></asp:HyperLink></h3>
<table class="grid">
    <tr><td>Open</td><td><asp:Label ID="lblMyActivities" runat="server"></asp:Label></td></tr>
    <tr><td>Due this week</td><td><asp:Label ID="lblActivitiesDueThisWeek" runat="server"></asp:Label></td></tr>
    <tr><td>Overdue</td><td><asp:Label ID="lblActivitiesOverDue" runat="server"></asp:Label></td></tr>
</table>
<h3><asp:HyperLink ID="hlMyIssue" runat="server" Text="My Issues"></asp:HyperLink></h3>
<table class="grid">
    <tr><td>Open</td><td><asp:Label ID="lblMyIssues" runat="server"></asp:Label></td></tr>
    <tr><td>Due this week</td><td><asp:Label ID="lblIssueDueThisWeek" runat="server"></asp:Label></td></tr>
    <tr><td>Overdue</td><td><asp:Label ID="lblIssueOverdue" runat="server"></asp:Label></td></tr>
</table>
<h3><asp:HyperLink ID="hlMyFollowUpActivities" runat="server" Text="My Follow Up Activities"></asp:HyperLink></h3>
<table class="grid">
    <tr><td>Open</td><td><asp:Label ID="lblIssueActivities" runat="server"></asp:Label></td></tr>
    <tr><td>Due this week</td><td><asp:Label ID="lblIssueActivitiesDueThisWeek" runat="server"></asp:Label></td></tr>
    <tr><td>Overdue</td><td><asp:Label ID="lblIssueActivitiesOverdue" runat="server"></asp:Label></td></tr>
</table>
