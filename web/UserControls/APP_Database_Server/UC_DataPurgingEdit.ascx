<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_UC_DataPurgingEdit" %>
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
    <tr><td>Purge Job Title</td><td><asp:TextBox ID="txtPurgeJobTitle" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtPurgeJobTitle" ErrorMessage="Enter the purge job title." CssClass="error"></asp:RequiredFieldValidator></td></tr>
    <tr><td>Purge Method</td><td><asp:DropDownList ID="ddlPurgeMethod" runat="server">
        <asp:ListItem>Delete</asp:ListItem><asp:ListItem>Truncate</asp:ListItem><asp:ListItem>Drop Partition</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Description</td><td><asp:TextBox ID="txtDescripton" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td>Vendor</td><td><asp:DropDownList ID="ddlVendorNameID" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Product</td><td><asp:DropDownList ID="ddlProductNameID" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Reason To Purge</td><td><asp:DropDownList ID="ddlReasonToPurge" runat="server">
        <asp:ListItem>Compliance</asp:ListItem><asp:ListItem>Performance</asp:ListItem><asp:ListItem>Storage</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Purge Frequency</td><td><asp:DropDownList ID="ddlPurgeFrequency" runat="server"><asp:ListItem>Daily</asp:ListItem><asp:ListItem>Weekly</asp:ListItem><asp:ListItem>Monthly</asp:ListItem><asp:ListItem>Quarterly</asp:ListItem><asp:ListItem>Yearly</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Start Date / Time</td><td><rt:DateTextBox ID="dtbPurgeStartDate" runat="server" /> <asp:TextBox ID="txtPurgeStartTime" runat="server"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtPurgeStartTime" ValidationExpression="([01]\d|2[0-3]):[0-5]\d:[0-5]\d" ErrorMessage="Enter a time as HH:mm:ss." CssClass="error"></asp:RegularExpressionValidator></td></tr>
    <tr><td>End Date / Time</td><td><rt:DateTextBox ID="dtbPurgeEndDate" runat="server" /> <asp:TextBox ID="txtPurgeEndTime" runat="server"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtPurgeEndTime" ValidationExpression="([01]\d|2[0-3]):[0-5]\d:[0-5]\d" ErrorMessage="Enter a time as HH:mm:ss." CssClass="error"></asp:RegularExpressionValidator>
        <asp:CustomValidator ID="CustomValidator1" runat="server" ControlToValidate="dtbPurgeEndDate" CssClass="error"></asp:CustomValidator></td></tr>
    <tr><td>Next Purge Due</td><td><rt:DateTextBox ID="dtbNextPurgeDueDate" runat="server" /></td></tr>
    <tr><td>Data Purged</td><td><asp:TextBox ID="txtDataPurged" runat="server"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtDataPurged" ValidationExpression="\d+(\.\d+)?" ErrorMessage="Enter a number." CssClass="error"></asp:RegularExpressionValidator></td></tr>
    <tr><td>Data Description</td><td><asp:TextBox ID="txtDataDescription" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td>Purge Media</td><td><asp:DropDownList ID="ddlPurgeMedia" runat="server">
        <asp:ListItem>Disk</asp:ListItem><asp:ListItem>Tape</asp:ListItem><asp:ListItem>None</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
    <tr><td>Documents</td><td><asp:HyperLink ID="hlDocuments" runat="server" Visible="false"></asp:HyperLink></td></tr>
</table>
