<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_ProjectManagement_ProjectActivitiesEdit" %>
<asp:Button ID="cmdStore" runat="server" Text="Store" OnClick="cmdStore_Click"></asp:Button>
<input type="button" id="cmdReturn" runat="server" value="Return" />
<asp:TextBox ID="txtProjectName" runat="server"></asp:TextBox>
<asp:TextBox ID="txtNotifyTo" runat="server"></asp:TextBox>
<asp:DropDownList ID="ddlAssignedTo" runat="server"></asp:DropDownList>
<asp:TextBox ID="txtTaskName" runat="server"></asp:TextBox>
<asp:DropDownList ID="ddlPriority" runat="server"></asp:DropDownList>
<asp:TextBox ID="txtProgress" runat="server"></asp:TextBox>
<asp:DropDownList ID="ddlStatus" runat="server"></asp:DropDownList>
<rt:DateTextBox ID="dtbTargetStartDate" runat="server"></rt:DateTextBox>
<rt:DateTextBox ID="dtbTargetEndDate" runat="server"></rt:DateTextBox>
<rt:DateTextBox ID="dtbActualStartDate" runat="server"></rt:DateTextBox>
<rt:DateTextBox ID="dtbActualEndDate" runat="server"></rt:DateTextBox>
<asp:DropDownList ID="ddlAlert" runat="server"></asp:DropDownList>
<rt:DateTextBox ID="dtbAlertDate" runat="server"></rt:DateTextBox>
<asp:TextBox ID="txtAlertMessage" runat="server"></asp:TextBox>
<asp:TextBox ID="txtDescription" runat="server"></asp:TextBox>
<asp:TextBox ID="txtNotes" runat="server"></asp:TextBox>
<asp:HyperLink ID="hlDocuments" runat="server"></asp:HyperLink>
<asp:HiddenField ID="hidProjectDetailID" runat="server"></asp:HiddenField>
