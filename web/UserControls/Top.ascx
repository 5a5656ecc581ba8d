<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_Top" %>
<div class="top"><span class="title">DBA Wallet</span></div>
