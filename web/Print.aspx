<%@ Page Language="C#" AutoEventWireup="true" Inherits="MyPrint" %>
<!DOCTYPE html>
<html>
<head>
    <title>DBA Wallet - Report</title>
    <link href="css/style.css" rel="stylesheet" type="text/css" />
</head>
<body onload="window.print();">
    <asp:PlaceHolder ID="PlaceHolder1" runat="server"></asp:PlaceHolder>
</body>
</html>
