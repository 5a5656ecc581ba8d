<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DatabaseManagement_MttrActivityEdit" %>
<table class="form">
    <tr><td>Database</td><td colspan="3"><a href="javascript:void(0)" onclick="SelectDatabase('<%= txtID.ClientID %>')">Select</a>
        ID <asp:TextBox ID="txtID" runat="server" Columns="4"></asp:TextBox> DBMS <asp:TextBox ID="txtDBMS" runat="server"></asp:TextBox>
        Instance <asp:TextBox ID="txtInstanceName" runat="server"></asp:TextBox> Database <asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox>
        Server <asp:TextBox ID="txtServerName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Database Size</td><td><asp:TextBox ID="txtDatabaseSize" runat="server"></asp:TextBox></td>
        <td>Activity Type</td><td><asp:DropDownList ID="ddlActivityType" runat="server"><asp:ListItem>Restore Test</asp:ListItem><asp:ListItem>Failover Test</asp:ListItem><asp:ListItem>Actual Recovery</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Frequency</td><td><asp:DropDownList ID="ddlFrequency" runat="server"><asp:ListItem>Monthly</asp:ListItem><asp:ListItem>Quarterly</asp:ListItem><asp:ListItem>Yearly</asp:ListItem><asp:ListItem>Once</asp:ListItem></asp:DropDownList></td>
        <td>Restore Source</td><td><asp:DropDownList ID="ddlRestoreSource" runat="server"><asp:ListItem>Backup</asp:ListItem><asp:ListItem>Standby</asp:ListItem><asp:ListItem>Snapshot</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Test Date</td><td><rt:DateTextBox ID="dtbTestDate" runat="server"></rt:DateTextBox></td>
        <td>Next Test Date</td><td><rt:DateTextBox ID="dtbNextTestDate" runat="server"></rt:DateTextBox></td></tr>
    <tr><td>Restore Method</td><td colspan="3"><asp:TextBox ID="txtRestoreMethod" runat="server"></asp:TextBox></td></tr>
    <tr><td>Recovery Begin</td><td><rt:DateTextBox ID="dtbRecoveryBeginDate" runat="server"></rt:DateTextBox> <asp:TextBox ID="txtRecoveryBeginTime" runat="server" Columns="8"></asp:TextBox></td>
        <td>Recovery End</td><td><rt:DateTextBox ID="dtbRecoveryEndDate" runat="server"></rt:DateTextBox> <asp:TextBox ID="txtRecoveryEndTime" runat="server" Columns="8"></asp:TextBox></td></tr>
    <tr><td>MTTR (hours)</td><td colspan="3"><asp:TextBox ID="txtMTTR" runat="server"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td colspan="3"><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine" Columns="60"></asp:TextBox>
        <asp:HyperLink ID="hlDocuments" runat="server" Text="Documents" Visible="false"></asp:HyperLink></td></tr>
</table>
<asp:Button ID="cmdStore" runat="server" Text="Store" OnClick="cmdStore_Click" />
<input type="button" id="cmdReturn" runat="server" value="Return" />
