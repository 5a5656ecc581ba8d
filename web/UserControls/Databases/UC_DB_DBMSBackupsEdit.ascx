<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Databases_UC_DB_DBMSBackupsEdit" %>
<table class="form">
    <tr><td>Database</td><td colspan="3"><a href="javascript:void(0)" onclick="SelectDatabase('<%= txtID.ClientID %>')">Select</a>
        ID <asp:TextBox ID="txtID" runat="server" Columns="4"></asp:TextBox> DBMS <asp:TextBox ID="txtDBMS" runat="server"></asp:TextBox>
        Instance <asp:TextBox ID="txtInstanceName" runat="server"></asp:TextBox> Database <asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox>
        Server <asp:TextBox ID="txtServerName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Backup Method</td><td><asp:TextBox ID="txtBackupMethod" runat="server"></asp:TextBox></td>
        <td>Backup Type</td><td><asp:DropDownList ID="ddlBackupType" runat="server"><asp:ListItem>Full</asp:ListItem><asp:ListItem>Incremental</asp:ListItem><asp:ListItem>Differential</asp:ListItem><asp:ListItem>Log</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Backup Software</td><td><asp:DropDownList ID="ddlBackupSoftwareID" runat="server"></asp:DropDownList> <asp:HyperLink ID="hlAddProduct1" runat="server" Text="Add Product"></asp:HyperLink></td>
        <td>Media Management Software</td><td><asp:DropDownList ID="ddlMediaManagementSoftwareID" runat="server"></asp:DropDownList> <asp:HyperLink ID="hlAddProduct2" runat="server" Text="Add Product"></asp:HyperLink></td></tr>
    <tr><td>Compression Software</td><td><asp:DropDownList ID="ddlBackupCompressionSoftwareID" runat="server"></asp:DropDownList> <asp:HyperLink ID="hlAddProduct3" runat="server" Text="Add Product"></asp:HyperLink></td>
        <td>Backup Media</td><td><asp:DropDownList ID="ddlBackupMedia" runat="server"><asp:ListItem>Disk</asp:ListItem><asp:ListItem>Tape</asp:ListItem><asp:ListItem>Cloud</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Recurrence</td><td><asp:DropDownList ID="ddlRecurrence" runat="server"><asp:ListItem>Daily</asp:ListItem><asp:ListItem>Weekly</asp:ListItem><asp:ListItem>Monthly</asp:ListItem><asp:ListItem>Yearly</asp:ListItem></asp:DropDownList></td>
        <td>Frequency</td><td><asp:TextBox ID="txtFrequency" runat="server"></asp:TextBox></td></tr>
    <tr><td>Day</td><td><asp:DropDownList ID="ddlDay" runat="server"><asp:ListItem></asp:ListItem><asp:ListItem>Sunday</asp:ListItem><asp:ListItem>Monday</asp:ListItem><asp:ListItem>Tuesday</asp:ListItem><asp:ListItem>Wednesday</asp:ListItem><asp:ListItem>Thursday</asp:ListItem><asp:ListItem>Friday</asp:ListItem><asp:ListItem>Saturday</asp:ListItem></asp:DropDownList></td>
        <td>Month</td><td><asp:DropDownList ID="ddlMonth" runat="server"><asp:ListItem></asp:ListItem><asp:ListItem>January</asp:ListItem><asp:ListItem>February</asp:ListItem><asp:ListItem>March</asp:ListItem><asp:ListItem>April</asp:ListItem><asp:ListItem>May</asp:ListItem><asp:ListItem>June</asp:ListItem><asp:ListItem>July</asp:ListItem><asp:ListItem>August</asp:ListItem><asp:ListItem>September</asp:ListItem><asp:ListItem>October</asp:ListItem><asp:ListItem>November</asp:ListItem><asp:ListItem>December</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Start</td><td><rt:DateTextBox ID="dtbStartDate" runat="server"></rt:DateTextBox> <asp:TextBox ID="txtStartTime" runat="server" Columns="8"></asp:TextBox></td>
        <td>End</td><td><rt:DateTextBox ID="dtbEndDate" runat="server"></rt:DateTextBox> <asp:TextBox ID="txtEndTime" runat="server" Columns="8"></asp:TextBox></td></tr>
    <tr><td>Duration (hours)</td><td><asp:TextBox ID="txtBackupDuration" runat="server"></asp:TextBox></td>
        <td>Retention Period (days)</td><td><asp:TextBox ID="txtBackupRetentionPeriod" runat="server"></asp:TextBox></td></tr>
    <tr><td>Notes</td><td colspan="3"><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine" Columns="60"></asp:TextBox>
        <asp:HyperLink ID="hlDocuments" runat="server" Text="Documents" Visible="false"></asp:HyperLink></td></tr>
</table>
<asp:Button ID="cmdStore" runat="server" Text="Store" OnClick="cmdStore_Click" />
<input type="button" id="cmdReturn" runat="server" value="Return" />
