<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebReport" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>DBA Wallet - Report</title>
    <link href="css/style.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/common.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div>
            <asp:HyperLink ID="cmdExcel" runat="server" Visible="false" Text="Excel"></asp:HyperLink>
            <asp:HyperLink ID="cmdHtml" runat="server" Visible="false" Text="HTML"></asp:HyperLink>
            <asp:HyperLink ID="cmdWord" runat="server" Visible="false" Text="Word"></asp:HyperLink>
            <asp:HyperLink ID="cmdPrint" runat="server" Visible="false" Text="Print" Target="_blank"></asp:HyperLink>
        </div>
        <asp:PlaceHolder ID="PlaceHolder1" runat="server"></asp:PlaceHolder>
    </form>
</body>
</html>
