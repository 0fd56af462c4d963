<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Preview.aspx.cs" Inherits="User_siteManage_Preview" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>预览</title>
</head>
<body>
    <div id="Preview" runat="server"></div>
</body>
</html>
