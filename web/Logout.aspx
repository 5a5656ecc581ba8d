<%@ Page Language="C#" AutoEventWireup="true" Inherits="Logout" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Logout</title>
    <link href="css/style.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/common.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <p>Do you want to log out of DBA Wallet?</p>
        <asp:Button ID="cmdLogout" runat="server" Text="Logout" OnClick="cmdLogout_Click" />
        <input type="button" id="cmdReturn" runat="server" value="Return" />
    </form>
</body>
</html>
