<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="login.aspx.cs" Inherits="User_login" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>会员登录</title>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>用户名：</td><td><asp:TextBox ID="TxtUserName" runat="server" /></td></tr>
        <tr><td>密码：</td><td><asp:TextBox ID="TxtPassword" runat="server" TextMode="Password" /></td></tr>
        <tr><td></td><td><asp:Button ID="BtnLogin" runat="server" Text="登录" OnClick="BtnLogin_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
