<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_DatabaseManagement_DatabaseDetailAndApplications" %>
<%@ Register TagPrefix="uc" TagName="SelectMoreApplication" Src="~/UserControls/APP_Database_Server/Application/SelectMoreApplication.ascx" %>
<p><asp:Label ID="lblDatabaseDetail" runat="server"></asp:Label></p>
<uc:SelectMoreApplication ID="SelectMoreApplication1" runat="server" />
<asp:Button ID="cmdStore" runat="server" Text="Store" OnClick="cmdStore_Click" />
<input type="button" value="Close" onclick="CloseSelf()" />
