<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabaseProductionParameter" %>
<h3>Production Databases</h3>
<script type="text/javascript">
    function SetReturnValue(values) {
        document.getElementById('hidDatabaseDetailID').value = values[0];
        document.getElementById('<%= txtPDBMS.ClientID %>').value = values[2];
        document.getElementById('<%= txtPInstanceName.ClientID %>').value = values[3];
        document.getElementById('<%= txtPDatabaseName.ClientID %>').value = values[4];
        document.getElementById('<%= txtPServerName.ClientID %>').value = values[5];
    }
</script>
<input type="hidden" id="hidDatabaseDetailID" name="hidDatabaseDetailID" />
<table class="form">
    <tr><td>DBMS</td><td><asp:TextBox ID="txtPDBMS" runat="server"></asp:TextBox>
        <input type="button" value="Select" onclick="OpenUrl('Content.aspx?Page=DatabaseManagement/DatabaseDetailSelect&DatabaseCategory=Production', 800, 600);" /></td></tr>
    <tr><td>Instance Name</td><td><asp:TextBox ID="txtPInstanceName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Database Name</td><td><asp:TextBox ID="txtPDatabaseName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Server Name</td><td><asp:TextBox ID="txtPServerName" runat="server"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdDatabases" runat="server" Text="Databases" OnClick="cmdDatabases_Click" OnClientClick="return OpenReport('Report/DatabaseProductionReport', 'DatabaseDetailID=hidDatabaseDetailID');" /></td></tr>
</table>
