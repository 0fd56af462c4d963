<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="userinfo.aspx.cs" Inherits="User_siteManage_userinfo" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>个人资料</title>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>用户名：</td><td><asp:TextBox ID="txtName" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="请输入用户名" Display="Dynamic" /></td></tr>
        <tr><td>真实姓名：</td><td><asp:TextBox ID="tbTrueName" runat="server" /></td></tr>
        <tr><td>原密码：</td><td><asp:TextBox ID="TxtOldPassword" runat="server" TextMode="Password" /></td></tr>
        <tr><td>新密码：</td><td><asp:TextBox ID="TxtPassword" runat="server" TextMode="Password" /></td></tr>
        <tr><td>确认密码：</td><td><asp:TextBox ID="TxtPassword2" runat="server" TextMode="Password" />
            <asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="TxtPassword2" ControlToCompare="TxtPassword" ErrorMessage="两次输入的密码不一致" Display="Dynamic" /></td></tr>
        <tr><td>Email：</td><td><asp:TextBox ID="txtmail" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtmail" ErrorMessage="请输入Email" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator13" runat="server" ControlToValidate="txtmail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Email格式不正确" Display="Dynamic" /></td></tr>
        <tr><td>手机：</td><td><asp:TextBox ID="tbMobile" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="tbMobile" ErrorMessage="请输入手机号码" Display="Dynamic" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="tbMobile" ValidationExpression="1\d{10}" ErrorMessage="手机号码格式不正确" Display="Dynamic" /></td></tr>
        <tr><td>身份证号：</td><td><asp:TextBox ID="tbIDCard" runat="server" />
            <asp:RegularExpressionValidator ID="RegularExpressionValidator5" runat="server" ControlToValidate="tbIDCard" ValidationExpression="\d{15}|\d{17}[\dXx]" ErrorMessage="身份证号格式不正确" Display="Dynamic" /></td></tr>
        <tr><td></td><td><asp:Button ID="BtnSubmit" runat="server" Text="保存" OnClick="BtnSubmit_Click" /></td></tr>
    </table>
    </form>
</body>
</html>
