<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_IssueManagement_UC_IL_LessonsLearnedView" %>
<table class="form">
    <tr><td>Issue</td><td><asp:Label ID="lblIssueTitle" runat="server" /></td></tr>
    <tr><td>Summary</td><td><asp:Label ID="txtSummary" runat="server" /></td></tr>
    <tr><td>Recommendations</td><td><asp:Label ID="txtRecommendations" runat="server" /></td></tr>
    <tr><td>Notes</td><td><asp:Label ID="txtNotes" runat="server" /></td></tr>
    <tr><td>Documents</td><td><asp:Label ID="lblIamges" runat="server" /></td></tr>
    <tr><td></td><td><input type="button" id="cmdReturn" runat="server" value="Return" /></td></tr>
</table>
