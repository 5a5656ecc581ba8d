<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_FZ_DataAcquisitionEdit" %>
<script type="text/javascript">
function SetReturnValue(v) {
    var ids = ['<%= txtID.ClientID %>', '<%= txtDBMS.ClientID %>', '<%= txtInstanceName.ClientID %>', '<%= txtDatabaseName.ClientID %>', '<%= txtServerName.ClientID %>'];
    v = [v[0], v[1] + ' -> ' + v[2], v[3], v[4], v[5]];
    for (var i = 0; i < ids.length; i++) document.getElementById(ids[i]).value = v[i];
}
</script>
<table class="form">
    <tr><td>Database ID</td><td><asp:TextBox ID="txtID" runat="server"></asp:TextBox>
        <a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=DatabaseManagement/DatabaseDetailSelect', 800, 600)">Select</a>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator9" runat="server" ControlToValidate="txtID" ErrorMessage="Select a database." CssClass="error"></asp:RequiredFieldValidator></td></tr>
    <tr><td>DBMS</td><td><asp:TextBox ID="txtDBMS" runat="server"></asp:TextBox></td></tr>
    <tr><td>Instance</td><td><asp:TextBox ID="txtInstanceName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Database</td><td><asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Server</td><td><asp:TextBox ID="txtServerName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Data Source Name</td><td><asp:TextBox ID="txtDataSourceName" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtDataSourceName" ErrorMessage="Enter the data source name." CssClass="error"></asp:RequiredFieldValidator></td></tr>
    <tr><td>Data Source Description</td><td><asp:TextBox ID="txtDataSourceDescription" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td>Acquisition Method</td><td><asp:DropDownList ID="ddlAcquistionMethod" runat="server">
        <asp:ListItem>ETL</asp:ListItem><asp:ListItem>Replication</asp:ListItem><asp:ListItem>Bulk Load</asp:ListItem><asp:ListItem>Manual Entry</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Frequency</td><td><asp:DropDownList ID="ddlFrequency" runat="server"><asp:ListItem>Daily</asp:ListItem><asp:ListItem>Weekly</asp:ListItem><asp:ListItem>Monthly</asp:ListItem><asp:ListItem>Quarterly</asp:ListItem><asp:ListItem>Yearly</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Data Acquisition Event</td><td><asp:TextBox ID="txtDataAcquistionEvent" runat="server"></asp:TextBox></td></tr>
    <tr><td>Start Date</td><td><rt:DateTextBox ID="dtbAcquisitionStartDate" runat="server" /></td></tr>
    <tr><td>End Date</td><td><rt:DateTextBox ID="dtbAcquisitionEndDate" runat="server" />
        <asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="dtbAcquisitionEndDate" CssClass="error"></asp:CustomValidator></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
    <tr><td>Documents</td><td><asp:HyperLink ID="hlDocuments" runat="server" Visible="false"></asp:HyperLink></td></tr>
</table>
