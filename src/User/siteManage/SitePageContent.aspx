<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SitePageContent.aspx.cs" Inherits="User_siteManage_SitePageContent" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>黄页设置</title>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>关键字：</td><td><asp:TextBox ID="KeyWords" runat="server" Width="400" /></td></tr>
        <tr><td>标题：</td><td><asp:TextBox ID="Title" runat="server" Width="400" /></td></tr>
        <tr><td>描述：</td><td><asp:TextBox ID="Description" runat="server" TextMode="MultiLine" Rows="3" Width="400" /></td></tr>
        <tr><td>头部颜色：</td><td><asp:TextBox ID="HeadColor" runat="server" /></td></tr>
        <tr><td>头部背景：</td><td><asp:TextBox ID="HeadBackGround" runat="server" Width="400" /></td></tr>
        <tr><td>头部高度：</td><td><asp:TextBox ID="HeadHeight" runat="server" /></td></tr>
        <tr><td>顶部文字：</td><td><asp:TextBox ID="TopWords" runat="server" TextMode="MultiLine" Rows="3" Width="400" /></td></tr>
        <tr><td>底部文字：</td><td><asp:TextBox ID="BottonWords" runat="server" TextMode="MultiLine" Rows="3" Width="400" /></td></tr>
        <tr><td>嵌入宽度：</td><td><input id="wid" runat="server" type="text" value="800" /></td></tr>
        <tr><td>嵌入高度：</td><td><input id="hei" runat="server" type="text" value="600" /></td></tr>
        <tr><td>边框：</td><td><input id="bord" runat="server" type="text" value="0" /></td></tr>
        <tr><td></td><td><asp:Button ID="BtnSubmit" runat="server" Text="保存并生成代码" OnClick="BtnSubmit_Click" /></td></tr>
        <tr><td>嵌入代码：</td><td><textarea id="areurl" runat="server" rows="4" cols="60"></textarea></td></tr>
    </table>
    <asp:HiddenField ID="hfid" runat="server" />
    <asp:HiddenField ID="hfurl" runat="server" />
    </form>
</body>
</html>
