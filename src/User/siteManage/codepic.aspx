<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="codepic.aspx.cs" Inherits="User_siteManage_codepic" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>图片广告代码</title>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr>
            <td>尺寸：<asp:DropDownList ID="ddSize" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddSize_SelectedIndexChanged" /></td>
            <td>类型：<asp:DropDownList ID="ddtype" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddtype_SelectedIndexChanged">
                <asp:ListItem Value="0" Text="全部类型" />
                <asp:ListItem Value="1" Text="图片" />
                <asp:ListItem Value="2" Text="Flash" />
            </asp:DropDownList></td>
        </tr>
    </table>
    <table>
        <tr><th>名称</th><th>尺寸</th><th>类型</th><th>代码</th></tr>
        <asp:Repeater ID="rep" runat="server">
            <ItemTemplate>
                <tr>
                    <td><%# Eval("ZoneName") %></td>
                    <td><%# Eval("zoneHeight") %>X<%# Eval("zoneWidth") %></td>
                    <td><%# Eval("Type").ToString() == "2" ? "Flash" : "图片" %></td>
                    <td><textarea rows="3" cols="60"><%# Server.HtmlEncode(GetContent(Eval("JsName").ToString())) %></textarea></td>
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
