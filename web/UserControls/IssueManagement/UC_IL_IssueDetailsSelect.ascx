<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_IssueManagement_UC_IL_IssueDetailsSelect" %>
<asp:TextBox ID="txtIssueName" runat="server"></asp:TextBox>
<asp:DropDownList ID="ddlIssueCategory" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddlPriority" runat="server"></asp:DropDownList>
<asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox>
<asp:TextBox ID="txtServerName" runat="server"></asp:TextBox>
<asp:TextBox ID="txtApplicationName" runat="server"></asp:TextBox>
<asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click"></asp:Button>
<asp:UserControls_Common_PageButton ID="PageButton1" runat="server"></asp:UserControls_Common_PageButton>
<asp:UserControls_Common_GetPageData ID="GetPageData1" runat="server"></asp:UserControls_Common_GetPageData>
