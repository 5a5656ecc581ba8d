<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DatabaseManagement_DataGrowthTrackingEdit" %>
<table class="form">
    <tr><td>Database</td><td colspan="3"><a href="javascript:void(0)" onclick="SelectDatabase('<%= txtID.ClientID %>')">Select</a>
        ID <asp:TextBox ID="txtID" runat="server" Columns="4"></asp:TextBox> DBMS <asp:TextBox ID="txtDBMS" runat="server"></asp:TextBox>
        Instance <asp:TextBox ID="txtInstanceName" runat="server"></asp:TextBox> Database <asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox>
        Server <asp:TextBox ID="txtServerName" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator9" runat="server" ControlToValidate="txtID" ErrorMessage="Select a database." CssClass="error" /></td></tr>
    <tr><td>Date</td><td><rt:DateTextBox ID="dtbDate" runat="server"></rt:DateTextBox></td>
        <td>Time</td><td><asp:TextBox ID="txtTime" runat="server"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator11" runat="server" ControlToValidate="txtTime" ValidationExpression="\d{2}:\d{2}:\d{2}" ErrorMessage="HH:mm:ss" CssClass="error" /></td></tr>
    <tr><td>Allocated Memory</td><td><asp:TextBox ID="txtDatabaseAllocatedMemory" runat="server"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtDatabaseAllocatedMemory" ValidationExpression="\d+" ErrorMessage="Number" CssClass="error" /></td>
        <td>Actual Memory Usage</td><td><asp:TextBox ID="txtDatabaseActualMemoryUsage" runat="server"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtDatabaseActualMemoryUsage" ValidationExpression="\d+" ErrorMessage="Number" CssClass="error" /></td></tr>
    <tr><td>Allocated Index Size</td><td><asp:TextBox ID="txtDatabaseAllocatedIndexSize" runat="server"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtDatabaseAllocatedIndexSize" ValidationExpression="\d+" ErrorMessage="Number" CssClass="error" /></td>
        <td>Actual Index Size</td><td><asp:TextBox ID="txtDatabaseActualIndexSize" runat="server"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="txtDatabaseActualIndexSize" ValidationExpression="\d+" ErrorMessage="Number" CssClass="error" /></td></tr>
    <tr><td>Allocated Log Size</td><td><asp:TextBox ID="txtDatabaseAllocatedLogSize" runat="server"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator5" runat="server" ControlToValidate="txtDatabaseAllocatedLogSize" ValidationExpression="\d+" ErrorMessage="Number" CssClass="error" /></td>
        <td>Actual Log Size</td><td><asp:TextBox ID="txtDatabaseActualLogSize" runat="server"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator6" runat="server" ControlToValidate="txtDatabaseActualLogSize" ValidationExpression="\d+" ErrorMessage="Number" CssClass="error" /></td></tr>
    <tr><td>Allocated Data Files</td><td><asp:TextBox ID="txtDatabaseAllocatedDataFiles" runat="server"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator7" runat="server" ControlToValidate="txtDatabaseAllocatedDataFiles" ValidationExpression="\d+" ErrorMessage="Number" CssClass="error" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtDatabaseAllocatedDataFiles" ErrorMessage="Required" CssClass="error" /></td>
        <td>Actual Data Files</td><td><asp:TextBox ID="txtDatabaseActualDataFiles" runat="server"></asp:TextBox>
        <asp:RegularExpressionValidator ID="RegularExpressionValidator8" runat="server" ControlToValidate="txtDatabaseActualDataFiles" ValidationExpression="\d+" ErrorMessage="Number" CssClass="error" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtDatabaseActualDataFiles" ErrorMessage="Required" CssClass="error" /></td></tr>
    <tr><td>Total Allocated Space</td><td><asp:TextBox ID="txtDatabaseTotalAllocatedSpace" runat="server"></asp:TextBox></td>
        <td>Actual Used Space</td><td><asp:TextBox ID="txtDatabaseActualUsedSpace" runat="server"></asp:TextBox></td></tr>
    <tr><td>Used Space %</td><td><asp:TextBox ID="txtDatabaseActualUsedSpace1" runat="server"></asp:TextBox></td>
        <td>Memory Usage %</td><td><asp:TextBox ID="txtDatabaseMemoryUsage" runat="server"></asp:TextBox></td></tr>
    <tr><td>Fastly Growing Tablespaces</td><td colspan="3"><asp:TextBox ID="txtListOfFastlyGrowingTablespaces" runat="server" TextMode="MultiLine" Columns="60"></asp:TextBox></td></tr>
    <tr><td>Fastly Growing Tables</td><td colspan="3"><asp:TextBox ID="txtListOfFastlyGrowingTables" runat="server" TextMode="MultiLine" Columns="60"></asp:TextBox></td></tr>
    <tr><td>Fastly Growing Indexes</td><td colspan="3"><asp:TextBox ID="txtListOfFastlyGrowingIndexes" runat="server" TextMode="MultiLine" Columns="60"></asp:TextBox></td></tr>
</table>
<asp:Button ID="cmdStore" runat="server" Text="Store" OnClick="cmdStore_Click" />
<input type="button" id="cmdReturn" runat="server" value="Return" />
