<%@ Page Language="C#" AutoEventWireup="true" Inherits="Left" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Menu</title>
    <link href="css/style.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/common.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <div class="user">
            <asp:Label ID="lblLoginName" runat="server"></asp:Label><br />
            <asp:Label ID="lblFirstName" runat="server"></asp:Label>
            <asp:Label ID="lblLastName" runat="server"></asp:Label>
        </div>
        <a href="Content.aspx" target="main">Home</a>
        <asp:TreeView ID="dvMenu" runat="server" Target="main" ExpandDepth="0"></asp:TreeView>
        <a href="Logout.aspx" target="main">Logout</a>
    </form>
</body>
</html>
