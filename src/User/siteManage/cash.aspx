<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="cash.aspx.cs" Inherits="User_siteManage_cash" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>申请提现</title>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>返利余额：</td><td><asp:Label ID="siterabeta" runat="server" /> 元 <asp:Label ID="lbltips" runat="server" /></td></tr>
        <tr><td>提现金额：</td><td><asp:DropDownList ID="Money" runat="server" /></td></tr>
        <tr><td>支付平台：</td><td><asp:DropDownList ID="ddpay" runat="server" /></td></tr>
        <tr><td>开户银行：</td><td><asp:TextBox ID="txtBank" runat="server" /></td></tr>
        <tr><td>开户名称：</td><td><asp:TextBox ID="txtOfName" runat="server" /></td></tr>
        <tr><td>帐号：</td><td><asp:TextBox ID="txtAccount" runat="server" /></td></tr>
        <tr><td>真实姓名：</td><td><asp:TextBox ID="txtName" runat="server" /> <asp:Button ID="btnLock" runat="server" Text="绑定" OnClick="btnLock_Click" />
            <div id="divlock" runat="server">真实姓名已绑定，不能修改</div></td></tr>
        <tr><td>身份证号：</td><td><asp:TextBox ID="txtCardID" runat="server" /></td></tr>
        <tr><td></td><td><asp:HiddenField ID="hfLockId" runat="server" Value="0" /><asp:Button ID="SubLock" runat="server" Text="申请提现" OnClick="SubLock_Click" /> <asp:Label ID="lblTip" runat="server" /></td></tr>
    </table>
    </form>
</body>
</html>
