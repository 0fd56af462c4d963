<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ShopDetail.aspx.cs" Inherits="User_siteManage_ShopDetail" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>广告详情</title>
</head>
<body>
    <h3><asp:HyperLink ID="hftitle" runat="server" Target="_blank" /></h3>
    <div id="content" runat="server"></div>
</body>
</html>
