<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DataCapture_SystemInformation" %>
<table class="form">
    <tr><td>Your computer</td><td><asp:Label ID="lblIP" runat="server"></asp:Label></td></tr>
    <tr><td>Windows user name</td><td><asp:TextBox ID="txtUserName" runat="server"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtUserName" ErrorMessage="*"></asp:RequiredFieldValidator></td></tr>
    <tr><td>Password</td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password"></asp:TextBox>
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtPassword" ErrorMessage="*"></asp:RequiredFieldValidator></td></tr>
    <tr><td></td><td><asp:Button ID="cmdGet" runat="server" Text="Get Information" OnClick="cmdGet_Click" /></td></tr>
</table>
<asp:Label ID="lblErrorMessage" runat="server" CssClass="error"></asp:Label>
<table class="form">
    <tr><td>IP Address</td><td><asp:TextBox ID="txtIPAddress" runat="server"></asp:TextBox></td></tr>
    <tr><td>Server Name</td><td><asp:TextBox ID="txtServerName" runat="server"></asp:TextBox></td></tr>
    <tr><td>Number of CPUs</td><td><asp:TextBox ID="txtNumberofCPUs" runat="server"></asp:TextBox></td></tr>
    <tr><td>Physical Memory (GB)</td><td><asp:TextBox ID="txtPhysicalMemory" runat="server"></asp:TextBox></td></tr>
    <tr><td>O/S</td><td><asp:TextBox ID="txtOS" runat="server"></asp:TextBox></td></tr>
    <tr><td>O/S Version</td><td><asp:TextBox ID="txtOSVersion" runat="server"></asp:TextBox></td></tr>
    <tr><td>Service Pack</td><td><asp:TextBox ID="txtServicePack" runat="server"></asp:TextBox></td></tr>
    <tr><td>Virtual Memory (MB)</td><td><asp:TextBox ID="txtVirtualMemory" runat="server"></asp:TextBox></td></tr>
    <tr><td>CPU Configuration (GHZ)</td><td><asp:TextBox ID="txtCPUConfiguration" runat="server"></asp:TextBox></td></tr>
    <tr><td>CPU Type</td><td><asp:TextBox ID="txtCPUType" runat="server"></asp:TextBox></td></tr>
    <tr><td>CPU Serial Number</td><td><asp:TextBox ID="txtCPUSerialNumber" runat="server"></asp:TextBox></td></tr>
    <tr><td>Storage Capacity (GB)</td><td><asp:TextBox ID="txtStorageCapacity" runat="server"></asp:TextBox></td></tr>
    <tr><td></td><td><asp:Button ID="cmdUpload" runat="server" Text="Upload" OnClick="cmdUpload_Click" CausesValidation="false" /></td></tr>
</table>
