<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="codemodule.aspx.cs" Inherits="User_siteManage_codemodule" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>注册接口地址</title>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>接口地址：</td><td><asp:Label ID="lblurl" runat="server" /></td></tr>
        <tr><td>注册通知地址：</td><td><asp:TextBox ID="txtUrl" runat="server" Width="400" /></td></tr>
        <tr><td></td><td><asp:Button ID="btnSave" runat="server" Text="保存" OnClick="btnSave_Click" /></td></tr>
    </table>
    <asp:HiddenField ID="hfid" runat="server" />
    </form>
</body>
</html>
