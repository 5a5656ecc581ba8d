<%@ Control Language="C#" AutoEventWireup="true" Inherits="UserControls_UC_DocumentationDownload" %>
