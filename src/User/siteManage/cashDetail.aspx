<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="cashDetail.aspx.cs" Inherits="User_siteManage_cashDetail" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>提现记录</title>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><th>申请日期</th><th>帐号</th><th>开户银行</th><th>开户名称</th><th>金额</th><th>手机</th><th>状态</th></tr>
        <asp:Repeater ID="rep" runat="server">
            <ItemTemplate>
                <tr><td><%# Eval("orderdata", "{0:d}") %></td><td><%# Eval("userid") %></td><td><%# Eval("accinfo") %></td><td><%# Eval("accuser") %></td><td><%# Eval("money") %></td><td><%# Eval("mobile") %></td><td><%# Eval("state") %></td></tr>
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
