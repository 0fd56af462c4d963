<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="User_siteManage_Default" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>会员中心</title>
</head>
<body>
    <table>
        <tr><td><a href="userinfo.aspx">个人资料与密码</a></td></tr>
        <tr><td><a href="SitePageContent.aspx">黄页设置</a></td></tr>
        <tr><td><a href="codemodule.aspx">注册接口地址</a></td></tr>
        <tr><td><a href="codetext.aspx">文字广告代码</a></td></tr>
        <tr><td><a href="shoplist.aspx">商家文字广告</a></td></tr>
        <tr><td><a href="codepic.aspx">图片广告代码</a></td></tr>
        <tr><td><a href="codesearch.aspx">搜索框代码</a></td></tr>
        <tr><td><a href="forms.aspx">返利统计</a></td></tr>
        <tr><td><a href="moneydetails.aspx">佣金明细</a></td></tr>
        <tr><td><a href="xiaxian.aspx">下线会员</a></td></tr>
        <tr><td><a href="cash.aspx">申请提现</a></td></tr>
        <tr><td><a href="cashDetail.aspx">提现记录</a></td></tr>
        <tr><td><asp:HyperLink ID="hfurl" runat="server" Text="退出登录" /></td></tr>
    </table>
</body>
</html>
