<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="formlist.aspx.cs" Inherits="User_siteManage_formlist" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>返利订单</title>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td><a href="formlist.aspx?T=1">全部</a> <a href="formlist.aspx?T=2">待返</a> <a href="formlist.aspx?T=3">已返</a> <a href="formlist.aspx?T=4">失效</a> <a href="formlist.aspx?T=5">下级</a> <a href="formlist.aspx?T=6">下下级</a></td></tr>
    </table>
    <table>
        <tr><th>订单号</th><th>会员</th><th>级别</th><th>状态</th><th>注册日期</th><th>下单日期</th><th>佣金</th></tr>
        <asp:Repeater ID="repf" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("OrderNo") %></td><td><%# Eval("username") %></td><td><%# Eval("type") %></td><td><%# Eval("state") %></td><td><%# Eval("regdate") %></td><td><%# Eval("Orderdata", "{0:d}") %></td><td><%# Eval("profileMoney") %></td></tr>
            </ItemTemplate>
        </asp:Repeater>
    </table>
    <table>
        <tr>
            <td>
                共 <asp:Label ID="Allnum" runat="server" /> 条记录
                <asp:Label ID="Toppage" runat="server" />
                <asp:Label ID="Nextpage" runat="server" />
                <asp:Label ID="Downpage" runat="server" />
                <asp:Label ID="Endpage" runat="server" />
                页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页
                <asp:TextBox ID="txtPage" runat="server" AutoPostBack="true" OnTextChanged="txtPage_TextChanged" Width="30" />条/页
                转到第<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />页
            </td>
        </tr>
    </table>
    </form>
</body>
</html>
