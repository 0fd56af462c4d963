<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="codetext.aspx.cs" Inherits="User_siteManage_codetext" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>文字广告代码</title>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><th>广告</th><th>代码</th></tr>
        <asp:Repeater ID="rep" runat="server">
            <ItemTemplate>
                <tr>
                    <td><a href="ShopDetail.aspx?gid=<%# Eval("Id") %>"><%# Eval("Title") %></a></td>
                    <td><textarea rows="2" cols="60"><%# Server.HtmlEncode(GetContent(Eval("Id").ToString())) %></textarea></td>
                </tr>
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
