<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Common_PageButton" %>
<asp:Panel ID="panelNavigate" runat="server" CssClass="pager">
    Page <asp:Label ID="lblCurrentPage" runat="server"></asp:Label> of <asp:Label ID="lblPageCount" runat="server"></asp:Label>;
    <asp:Label ID="lblPageSize" runat="server"></asp:Label> per page; <asp:Label ID="lblTotalSize" runat="server"></asp:Label> records
    <asp:ImageButton ID="cmdFirst" runat="server" CommandName="First" AlternateText="First" CausesValidation="false" />
    <asp:ImageButton ID="cmdPre" runat="server" CommandName="Pre" AlternateText="Previous" CausesValidation="false" />
    <asp:ImageButton ID="cmdNext" runat="server" CommandName="Next" AlternateText="Next" CausesValidation="false" />
    <asp:ImageButton ID="cmdLast" runat="server" CommandName="Last" AlternateText="Last" CausesValidation="false" />
    <asp:TextBox ID="txtPageIndex" runat="server" Columns="3"></asp:TextBox>
    <asp:ImageButton ID="cmdGo" runat="server" CommandName="Go" AlternateText="Go" ValidationGroup="PageButton" />
    <asp:RangeValidator ID="rvGoRange" runat="server" ControlToValidate="txtPageIndex" Type="Integer" MinimumValue="1" MaximumValue="1" ErrorMessage="*" ValidationGroup="PageButton"></asp:RangeValidator>
</asp:Panel>
