<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="xiaxian.aspx.cs" Inherits="User_siteManage_xiaxian" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>下线会员</title>
</head>
<body>
    <table>
        <tr><th>时段</th><th>下级</th><th>下下级</th><th>合计</th></tr>
        <tr><td>今天</td><td><asp:HyperLink ID="tapasite" runat="server" /></td><td><asp:HyperLink ID="tappasite" runat="server" /></td><td><asp:HyperLink ID="taallsite" runat="server" /></td></tr>
        <tr><td>昨天</td><td><asp:HyperLink ID="zupasite" runat="server" /></td><td><asp:HyperLink ID="zuppasite" runat="server" /></td><td><asp:HyperLink ID="zuallsite" runat="server" /></td></tr>
        <tr><td>最近7天</td><td><asp:HyperLink ID="sepasite" runat="server" /></td><td><asp:HyperLink ID="seppasite" runat="server" /></td><td><asp:HyperLink ID="seallsite" runat="server" /></td></tr>
        <tr><td>本月</td><td><asp:HyperLink ID="mopasite" runat="server" /></td><td><asp:HyperLink ID="moppasite" runat="server" /></td><td><asp:HyperLink ID="moallsite" runat="server" /></td></tr>
        <tr><td>上月</td><td><asp:HyperLink ID="pmpasite" runat="server" /></td><td><asp:HyperLink ID="pmppasite" runat="server" /></td><td><asp:HyperLink ID="pmallsite" runat="server" /></td></tr>
        <tr><td>今年</td><td><asp:HyperLink ID="yepasite" runat="server" /></td><td><asp:HyperLink ID="yeppasite" runat="server" /></td><td><asp:HyperLink ID="yeallsite" runat="server" /></td></tr>
        <tr><td>全部</td><td><asp:HyperLink ID="alpasite" runat="server" /></td><td><asp:HyperLink ID="alppasite" runat="server" /></td><td><asp:HyperLink ID="alallsite" runat="server" /></td></tr>
    </table>
</body>
</html>
