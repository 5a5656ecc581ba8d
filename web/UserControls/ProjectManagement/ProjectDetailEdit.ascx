<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_ProjectManagement_ProjectDetailEdit" %>
<input type="button" id="cmdReturn" runat="server" value="Return" />
<asp:TextBox ID="txtID" runat="server"></asp:TextBox>
<asp:TextBox ID="txtDBMS" runat="server"></asp:TextBox>
<asp:TextBox ID="txtInstanceName" runat="server"></asp:TextBox>
<asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox>
<asp:TextBox ID="txtServerName" runat="server"></asp:TextBox>
<asp:DropDownList ID="ddlServerID" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddlApplicationID" runat="server"></asp:DropDownList>
<asp:HyperLink ID="hlAddServer" runat="server"></asp:HyperLink>
<asp:HyperLink ID="hlAddApplication" runat="server"></asp:HyperLink>
<asp:DropDownList ID="ddlSystemType" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddlProjectOwnerID" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddlStatus" runat="server"></asp:DropDownList>
<asp:TextBox ID="txtProjectName" runat="server"></asp:TextBox>
<asp:TextBox ID="txtDescription" runat="server"></asp:TextBox>
<asp:DropDownList ID="ddlCategory" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddlPriority" runat="server"></asp:DropDownList>
<rt:DateTextBox ID="dtbActualFinishDate" runat="server"></rt:DateTextBox>
<rt:DateTextBox ID="dtbActualStartDate" runat="server"></rt:DateTextBox>
<rt:DateTextBox ID="dtbPlannedFinishDate" runat="server"></rt:DateTextBox>
<rt:DateTextBox ID="dtbPlannedStartDate" runat="server"></rt:DateTextBox>
<asp:TextBox ID="txtNotes" runat="server"></asp:TextBox>
<asp:HyperLink ID="hlDocuments" runat="server"></asp:HyperLink>
<asp:Button ID="cmdStore" runat="server" Text="Store" OnClick="cmdStore_Click"></asp:Button>
