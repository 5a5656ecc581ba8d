<%@ Page Language="C#" AutoEventWireup="true" Inherits="ReportOut" %>
<html>
<head>
    <meta http-equiv="Content-Type" content="text/html; charset=utf-8" />
    <title>DBA Wallet - Report</title>
    <style type="text/css">table.grid { border-collapse: collapse; } table.grid td, table.grid th { border: 1px solid #999; }</style>
</head>
<body>
    <asp:PlaceHolder ID="PlaceHolder1" runat="server"></asp:PlaceHolder>
</body>
</html>
