<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="xiaxianDetail.aspx.cs" Inherits="User_siteManage_xiaxianDetail" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>下线会员明细</title>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>时段：<asp:DropDownList ID="ddtime" runat="server">
            <asp:ListItem Value="0" Text="今天" />
            <asp:ListItem Value="1" Text="昨天" />
            <asp:ListItem Value="2" Text="最近7天" />
            <asp:ListItem Value="3" Text="本月" />
            <asp:ListItem Value="4" Text="上月" />
            <asp:ListItem Value="5" Text="今年" />
            <asp:ListItem Value="6" Text="全部" />
        </asp:DropDownList> <asp:Button ID="submit" runat="server" Text="查询" OnClick="submit_Click" /></td></tr>
    </table>
    <table>
        <tr><th>会员</th><th>注册日期</th><th>级别</th><th>带来佣金</th><th>下线人数</th></tr>
        <asp:Repeater ID="rep" runat="server" OnItemDataBound="rep_ItemDataBound">
            <ItemTemplate>
                <tr><td><%# Eval("username") %></td><td><%# Eval("regdata", "{0:d}") %></td><td><%# Eval("group") %></td><td><%# Eval("money") %></td>
                    <td><asp:HiddenField ID="hfuserid" runat="server" Value='<%# Eval("userid") %>' /><asp:HyperLink ID="hlNexnum" runat="server" Text='<%# Eval("nexnum") %>' /></td></tr>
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
