<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_UC_RegulatoryComplianceEdit" %>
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
    <tr><td>Compliance</td><td><asp:DropDownList ID="ddlComplianceID" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Regulated By</td><td><asp:TextBox ID="txtRegulatedBy" runat="server"></asp:TextBox></td></tr>
    <tr><td>Audit Type</td><td><asp:DropDownList ID="ddlAuditType" runat="server"><asp:ListItem>Internal</asp:ListItem><asp:ListItem>External</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Auditor Organization</td><td><asp:TextBox ID="txtAuditorOrganization" runat="server"></asp:TextBox></td></tr>
    <tr><td>Auditor Name</td><td><asp:TextBox ID="txtAuditorName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Audit Date</td><td><rt:DateTextBox ID="dtbAuditDate" runat="server" /></td></tr>
    <tr><td>Next Due Date</td><td><rt:DateTextBox ID="dtbNextDueDate" runat="server" /></td></tr>
    <tr><td>Outcome Of Audit</td><td><asp:TextBox ID="txtOutcomeOfAudit" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td>Product Used For Compliance</td><td><asp:DropDownList ID="ddlProductUsedForComplianceID" runat="server"></asp:DropDownList></td></tr>
    <tr><td>Notes</td><td><asp:TextBox ID="txtNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdStore" runat="server" Text="Save" OnClick="cmdStore_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
    <tr><td>Documents</td><td><asp:HyperLink ID="hlDocuments" runat="server" Visible="false"></asp:HyperLink></td></tr>
    <tr><td>Auditor Findings</td><td><asp:HyperLink ID="hlAuditorFindings" runat="server" Visible="false"></asp:HyperLink></td></tr>
</table>
