<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Report_DatabaseSizeReport" %>
<h3>Databases by Size</h3>
<div id="lblTitle" runat="server"></div>
<rt:Report ID="Report1" runat="server"></rt:Report>
<div id="lblTotal" runat="server" class="ReportTotal"></div>
