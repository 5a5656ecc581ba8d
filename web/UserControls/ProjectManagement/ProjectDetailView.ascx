<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_ProjectManagement_ProjectDetailView" %>
<input type="button" id="cmdReturn" runat="server" value="Return" />
<asp:Label ID="lblID" runat="server"></asp:Label>
<asp:Label ID="lblSystemType" runat="server"></asp:Label>
<asp:HyperLink ID="hlDatabaseDetail" runat="server"></asp:HyperLink>
<asp:Label ID="txtDBMS" runat="server"></asp:Label>
<asp:Label ID="txtInstanceName" runat="server"></asp:Label>
<asp:Label ID="txtDatabaseName" runat="server"></asp:Label>
<asp:Label ID="txtServerName" runat="server"></asp:Label>
<asp:HyperLink ID="hlApplication" runat="server"></asp:HyperLink>
<asp:HyperLink ID="hlServer" runat="server"></asp:HyperLink>
<asp:Label ID="txtProjectName" runat="server"></asp:Label>
<asp:Label ID="txtDescription" runat="server"></asp:Label>
<asp:Label ID="lblCategory" runat="server"></asp:Label>
<asp:Label ID="lblPriority" runat="server"></asp:Label>
<asp:Label ID="lblProjectOwnerID" runat="server"></asp:Label>
<asp:Label ID="lblStatus" runat="server"></asp:Label>
<asp:Label ID="lblActualFinishDate" runat="server"></asp:Label>
<asp:Label ID="lblActualStartDate" runat="server"></asp:Label>
<asp:Label ID="lblPlannedFinishDate" runat="server"></asp:Label>
<asp:Label ID="lblPlannedStartDate" runat="server"></asp:Label>
<asp:Label ID="txtNotes" runat="server"></asp:Label>
<asp:Label ID="lblIamges" runat="server"></asp:Label>
