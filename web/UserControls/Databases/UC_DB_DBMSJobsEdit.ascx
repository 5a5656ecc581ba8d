<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Databases_UC_DB_DBMSJobsEdit" %>
<table class="form">
    <tr><td>Database</td><td colspan="3"><a href="javascript:void(0)" onclick="SelectDatabase('<%= txtID.ClientID %>')">Select</a>
        ID <asp:TextBox ID="txtID" runat="server" Columns="4"></asp:TextBox> DBMS <asp:TextBox ID="txtDBMS" runat="server"></asp:TextBox>
        Instance <asp:TextBox ID="txtInstanceName" runat="server"></asp:TextBox> Database <asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox>
        Server <asp:TextBox ID="txtServerName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Title</td><td><asp:TextBox ID="txtTitle" runat="server"></asp:TextBox></td>
        <td>Importance</td><td><asp:DropDownList ID="ddlImportance" runat="server"><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Job Type</td><td><asp:DropDownList ID="ddlJobType" runat="server"><asp:ListItem>Backup</asp:ListItem><asp:ListItem>Maintenance</asp:ListItem><asp:ListItem>Statistics</asp:ListItem><asp:ListItem>Data Load</asp:ListItem><asp:ListItem>Other</asp:ListItem></asp:DropDownList></td>
        <td>Privileges Required</td><td><asp:DropDownList ID="ddlPrivilegesRequired" runat="server"><asp:ListItem>DBA</asp:ListItem><asp:ListItem>Operator</asp:ListItem><asp:ListItem>User</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Runtime Resource Usage</td><td><asp:DropDownList ID="ddlRuntimeResourceUsage" runat="server"><asp:ListItem>High</asp:ListItem><asp:ListItem>Medium</asp:ListItem><asp:ListItem>Low</asp:ListItem></asp:DropDownList></td>
        <td>Host Server</td><td><asp:DropDownList ID="ddlHostServerID" runat="server"></asp:DropDownList> <asp:HyperLink ID="hlAddServer" runat="server" Text="Add Server"></asp:HyperLink></td></tr>
    <tr><td>Recurrence</td><td><asp:DropDownList ID="ddlRecurrence" runat="server"><asp:ListItem>Daily</asp:ListItem><asp:ListItem>Weekly</asp:ListItem><asp:ListItem>Monthly</asp:ListItem><asp:ListItem>Yearly</asp:ListItem></asp:DropDownList></td>
        <td>Frequency</td><td><asp:TextBox ID="txtFrequency" runat="server"></asp:TextBox></td></tr>
    <tr><td>Day</td><td><asp:DropDownList ID="ddlDay" runat="server"><asp:ListItem></asp:ListItem><asp:ListItem>Sunday</asp:ListItem><asp:ListItem>Monday</asp:ListItem><asp:ListItem>Tuesday</asp:ListItem><asp:ListItem>Wednesday</asp:ListItem><asp:ListItem>Thursday</asp:ListItem><asp:ListItem>Friday</asp:ListItem><asp:ListItem>Saturday</asp:ListItem></asp:DropDownList></td>
        <td>Month</td><td><asp:DropDownList ID="ddlMonth" runat="server"><asp:ListItem></asp:ListItem><asp:ListItem>January</asp:ListItem><asp:ListItem>February</asp:ListItem><asp:ListItem>March</asp:ListItem><asp:ListItem>April</asp:ListItem><asp:ListItem>May</asp:ListItem><asp:ListItem>June</asp:ListItem><asp:ListItem>July</asp:ListItem><asp:ListItem>August</asp:ListItem><asp:ListItem>September</asp:ListItem><asp:ListItem>October</asp:ListItem><asp:ListItem>November</asp:ListItem><asp:ListItem>December</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Start</td><td><rt:DateTextBox ID="dtbStartDate" runat="server"></rt:DateTextBox> <asp:TextBox ID="txtStartTime" runat="server" Columns="8"></asp:TextBox></td>
        <td>End</td><td><rt:DateTextBox ID="dtbEndDate" runat="server"></rt:DateTextBox> <asp:TextBox ID="txtEndTime" runat="server" Columns="8"></asp:TextBox></td></tr>
    <tr><td>Net Time (hours)</td><td colspan="3"><asp:TextBox ID="txtNetTime" runat="server"></asp:TextBox></td></tr>
    <tr><td>Description</td><td colspan="3"><asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" Columns="60"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td colspan="3"><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine" Columns="60"></asp:TextBox>
        <asp:HyperLink ID="hlDocuments" runat="server" Text="Documents" Visible="false"></asp:HyperLink></td></tr>
</table>
<asp:Button ID="cmdStore" runat="server" Text="Store" OnClick="cmdStore_Click" />
<input type="button" id="cmdReturn" runat="server" value="Return" />
