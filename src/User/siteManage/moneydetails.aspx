<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="moneydetails.aspx.cs" Inherits="User_siteManage_moneydetails" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>佣金明细</title>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td><a href="moneydetails.aspx?T=0">全部</a> <a href="moneydetails.aspx?T=1">待返</a> <a href="moneydetails.aspx?T=2">已返</a></td></tr>
    </table>
    <table>
        <tr><th>说明</th><th>类型</th><th>状态</th><th>下单日期</th><th>佣金</th></tr>
        <asp:Repeater ID="rep" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("remark") %></td><td><%# Eval("type") %></td><td><%# Eval("state") %></td><td><%# Eval("Orderdata") %></td><td><%# Eval("profileMoney") %></td></tr>
            </ItemTemplate>
        </asp:Repeater>
        <tr><td colspan="5">合计：<asp:Label ID="lblCount" runat="server" /> 元</td></tr>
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
