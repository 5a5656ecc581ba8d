<%@ Page Language="C#" AutoEventWireup="true" Inherits="MyContent" %>
<%@ Register TagPrefix="uc" TagName="UC_Navigate" Src="~/UserControls/UC_Navigate.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>DBA Wallet</title>
    <link href="css/style.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/common.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <uc:UC_Navigate ID="UC_Navigate1" runat="server" />
        <asp:PlaceHolder ID="PlaceHolder1" runat="server"></asp:PlaceHolder>
    </form>
</body>
</html>
