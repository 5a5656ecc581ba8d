<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_ProjectManagement_ProjectDetailSelect" %>
<%@ Register TagPrefix="uc" TagName="PageButton" Src="~/UserControls/TODO/PageButton.ascx" %>
<%@ Register TagPrefix="uc" TagName="GetPageData" Src="~/UserControls/TODO/GetPageData.ascx" %>
<uc:PageButton ID="PageButton1" runat="server" />
<uc:GetPageData ID="GetPageData1" runat="server" />
<asp:TextBox ID="txtProjectName" runat="server"></asp:TextBox>
<asp:DropDownList ID="ddlCategory" runat="server"></asp:DropDownList>
<asp:DropDownList ID="ddlPriority" runat="server"></asp:DropDownList>
<asp:TextBox ID="txtApplicationName" runat="server"></asp:TextBox>
<asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox>
<asp:TextBox ID="txtServerName" runat="server"></asp:TextBox>
<asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click"></asp:Button>
