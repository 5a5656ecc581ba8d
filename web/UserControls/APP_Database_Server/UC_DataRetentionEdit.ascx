<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_UC_DataRetentionEdit" %>
<script type="text/javascript">
function SetReturnValue(v) {
    var ids = ['<%= txtID.ClientID %>', '<%= txtDBMS.ClientID %>', '<%= txtInstanceName.ClientID %>', '<%= txtDatabaseName.ClientID %>', '<%= txtServerName.ClientID %>'];
    v = [v[0], v[1] + ' -> ' + v[2], v[3], v[4], v[5]];
    for (var i = 0; i < ids.length; i++) document.getElementById(ids[i]).value = v[i];
}
</script>
<table class="form">
    <tr><td>Database ID</td><td><asp:TextBox ID="txtID" runat="server"></asp:TextBox>
        <a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=DatabaseManagement/DatabaseDetailSelect', 800, 600)">Select</a></td></tr>
    <tr><td>DBMS</td><td><asp:TextBox ID="txtDBMS" runat="server"></asp:TextBox></td></tr>
    <tr><td>Instance</td><td><asp:TextBox ID="txtInstanceName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Database</td><td><asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Server</td><td><asp:TextBox ID="txtServerName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Retention Category</td><td><asp:TextBox ID="txtDataRetentionCategory" runat="server"></asp:TextBox></td></tr>
    <tr><td>Data Description</td><td><asp:TextBox ID="txtDataDescription" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td>Retention Reason</td><td><asp:TextBox ID="txtDataRetentionReason" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td>Compliance</td><td><asp:DropDownList ID="ddlComplianceID" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Retention Period</td><td><asp:TextBox ID="txtDataRetentionPeriod" runat="server"></asp:TextBox>
        <asp:DropDownList ID="ddlDataRetentionPeriodUnit" runat="server"><asp:ListItem>Days</asp:ListItem><asp:ListItem>Months</asp:ListItem><asp:ListItem>Years</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>To Be Retained By</td><td><rt:DateTextBox ID="dtbDataTobeRetainedBy" runat="server" /></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
    <tr><td>Policy Document</td><td><asp:HyperLink ID="hlPolicyDocument" runat="server" Visible="false"></asp:HyperLink></td></tr>
</table>
