<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Bottom" %>
<div class="bottom">DBA Wallet</div>
