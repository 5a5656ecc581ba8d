<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_APP_Database_Server_RegulatoryComplianceList" %>
<table class="form">
    <tr><td>Database Name</td><td><asp:TextBox ID="txtDatabaseName" runat="server"></asp:TextBox></td>
        <td>Compliance</td><td><asp:DropDownList ID="ddlComplianceID" runat="server"></asp:DropDownList></td>
        <td><asp:Button ID="cmdSearch" runat="server" Text="Search" OnClick="cmdSearch_Click" />
            <asp:Button ID="cmdAdd" runat="server" Text="Add" OnClick="cmdAdd_Click" /></td></tr>
</table>
<asp:GridView ID="gvList" runat="server" CssClass="grid" AutoGenerateColumns="false" AllowSorting="true" DataKeyNames="ID"
    OnRowDataBound="gvList_RowDataBound" OnRowDeleting="gvList_RowDeleting" OnSorting="gvList_Sorting">
    <Columns>
        <asp:BoundField DataField="ID" HeaderText="ID" SortExpression="ID" />
        <asp:BoundField DataField="DatabaseName" HeaderText="Database" SortExpression="DatabaseName" />
        <asp:BoundField DataField="InstanceName" HeaderText="Instance" SortExpression="InstanceName" />
        <asp:BoundField DataField="ServerName" HeaderText="Server" SortExpression="ServerName" />
        <asp:BoundField DataField="Compliance" HeaderText="Compliance" SortExpression="Compliance" />
        <asp:BoundField DataField="RegulatedBy" HeaderText="Regulated By" SortExpression="RegulatedBy" />
        <asp:BoundField DataField="AuditType" HeaderText="Audit Type" SortExpression="AuditType" />
        <asp:BoundField DataField="AuditorOrganization" HeaderText="Auditor Organization" SortExpression="AuditorOrganization" />
        <asp:BoundField DataField="AuditorName" HeaderText="Auditor" SortExpression="AuditorName" />
        <asp:BoundField DataField="AuditDate" HeaderText="Audit Date" SortExpression="AuditDate" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="NextDueDate" HeaderText="Next Due" SortExpression="NextDueDate" DataFormatString="{0:MM-dd-yyyy}" />
        <asp:BoundField DataField="OutcomeOfAudit" HeaderText="Outcome" HtmlEncode="false" />
        <asp:BoundField DataField="ProductUsedForCompliance" HeaderText="Product Used" SortExpression="ProductUsedForCompliance" />
        <asp:BoundField DataField="Notes" HeaderText="Notes" HtmlEncode="false" />
        <asp:TemplateField><ItemTemplate><a href="javascript:void(0)" onclick="OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID=<%# Eval("ID") %>&FoldTypeID=<%# GetFoldType() %>&title=Manage Database Audit Compliance Documentations', 800, 600)">Documents</a></ItemTemplate></asp:TemplateField>
        <asp:CommandField ShowDeleteButton="true" />
    </Columns>
</asp:GridView>
