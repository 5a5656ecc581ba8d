<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DatabaseManagement_DatabaseDetailAndApplications" %>
<%@ Register TagPrefix="uc" TagName="SelectMoreApplication" Src="~/UserControls/TODO/SelectMoreApplication.ascx" %>
<asp:Label ID="lblDatabaseDetail" runat="server"></asp:Label>
<asp:Button ID="cmdStore" runat="server" Text="Store" OnClick="cmdStore_Click"></asp:Button>
<uc:SelectMoreApplication ID="SelectMoreApplication1" runat="server" />
