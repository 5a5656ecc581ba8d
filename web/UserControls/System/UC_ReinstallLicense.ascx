<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_System_UC_ReinstallLicense" %>
<p><asp:Label ID="lbl" runat="server"></asp:Label></p>
<asp:Button ID="cmd" runat="server" Text="Register" OnClick="cmd_Click" />
