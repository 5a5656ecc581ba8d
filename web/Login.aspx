<%@ Page Language="C#" AutoEventWireup="true" Inherits="MyLogin" %>
<%@ Register TagPrefix="uc" TagName="Top" Src="~/UserControls/Top.ascx" %>
<%@ Register TagPrefix="uc" TagName="UC_UserLogin" Src="~/UserControls/UC_UserLogin.ascx" %>
<%@ Register TagPrefix="uc" TagName="Bottom" Src="~/UserControls/Bottom.ascx" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>DBA Wallet - Login</title>
    <link href="css/style.css" rel="stylesheet" type="text/css" />
    <script type="text/javascript" src="js/common.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <uc:Top ID="Top1" runat="server" />
        <uc:UC_UserLogin ID="UC_UserLogin1" runat="server" />
        <uc:Bottom ID="Bottom1" runat="server" />
    </form>
</body>
</html>
