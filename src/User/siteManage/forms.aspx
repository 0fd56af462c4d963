<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="forms.aspx.cs" Inherits="User_siteManage_forms" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>返利统计</title>
</head>
<body>
    <table>
        <tr><td>今日订单：<span id="ordernum" runat="server"></span> 笔，今日佣金：<span id="pre_money" runat="server"></span> 元</td></tr>
        <tr><td>今日订单 <asp:Label ID="lblfOrdernum" runat="server" /> 笔 <asp:HyperLink ID="hlDetail" runat="server" Text="查看明细" /></td></tr>
        <tr><td>总佣金：<span id="money" runat="server"></span> 元，已提现：<span id="Cleared" runat="server"></span> 元，余额：<span id="reate" runat="server"></span> 元</td></tr>
    </table>
    <table>
        <tr><th>时段</th><th>下级订单</th><th>下级佣金</th><th>下下级订单</th><th>下下级佣金</th><th>佣金合计</th></tr>
        <tr><td>今天</td><td><asp:HyperLink ID="torder" runat="server" /></td><td><asp:Label ID="tlblpreorder" runat="server" /></td><td><asp:HyperLink ID="thrprorder" runat="server" /></td><td><asp:Label ID="thrprmoney" runat="server" /></td><td><asp:Label ID="allmoney" runat="server" /></td></tr>
        <tr><td>昨天</td><td><asp:HyperLink ID="zorder" runat="server" /></td><td><asp:Label ID="zlblpreorder" runat="server" /></td><td><asp:HyperLink ID="zhrprorder" runat="server" /></td><td><asp:Label ID="zhrprmoney" runat="server" /></td><td><asp:Label ID="zallmoney" runat="server" /></td></tr>
        <tr><td>最近7天</td><td><asp:HyperLink ID="sorder" runat="server" /></td><td><asp:Label ID="slblpreorder" runat="server" /></td><td><asp:HyperLink ID="shrprorder" runat="server" /></td><td><asp:Label ID="shrprmoney" runat="server" /></td><td><asp:Label ID="sallmoney" runat="server" /></td></tr>
        <tr><td>本月</td><td><asp:HyperLink ID="morder" runat="server" /></td><td><asp:Label ID="mlblpreorder" runat="server" /></td><td><asp:HyperLink ID="mhrprorder" runat="server" /></td><td><asp:Label ID="mhrprmoney" runat="server" /></td><td><asp:Label ID="mallmoney" runat="server" /></td></tr>
        <tr><td>上月</td><td><asp:HyperLink ID="porder" runat="server" /></td><td><asp:Label ID="plblpreorder" runat="server" /></td><td><asp:HyperLink ID="phrprorder" runat="server" /></td><td><asp:Label ID="phrprmoney" runat="server" /></td><td><asp:Label ID="pallmoney" runat="server" /></td></tr>
        <tr><td>今年</td><td><asp:HyperLink ID="yorder" runat="server" /></td><td><asp:Label ID="ylblpreorder" runat="server" /></td><td><asp:HyperLink ID="yhrprorder" runat="server" /></td><td><asp:Label ID="yhrprmoney" runat="server" /></td><td><asp:Label ID="yallmoney" runat="server" /></td></tr>
    </table>
</body>
</html>
