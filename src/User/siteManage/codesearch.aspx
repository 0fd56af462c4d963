<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="codesearch.aspx.cs" Inherits="User_siteManage_codesearch" %>
<!DOCTYPE html>
<html>
<head>
    <meta charset="utf-8" />
    <title>搜索框代码</title>
</head>
<body>
    <form id="form1" runat="server">
    <table>
        <tr><td>宽度：</td><td><input id="w" type="text" value="200" />px</td></tr>
        <tr><td>高度：</td><td><input id="h" type="text" value="22" />px</td></tr>
        <tr><td>边框：</td><td><input id="border" type="text" value="1" />px</td></tr>
        <tr><td>边框颜色：</td><td><input id="bColor" type="text" value="#cccccc" /></td></tr>
        <tr><td>按钮背景图：</td><td><input id="bgimg" type="text" /></td></tr>
        <tr><td>打开方式：</td><td><select id="target"><option value="_blank">新窗口</option><option value="_self">本窗口</option></select></td></tr>
        <tr><td>标题：</td><td><input id="title" type="text" /></td></tr>
        <tr><td>编码：</td><td><select id="bianma"><option value="utf-8">utf-8</option><option value="gb2312">gb2312</option></select></td></tr>
        <tr><td></td><td><input type="button" value="生成代码" onclick="GetCode()" /></td></tr>
        <tr><td>代码：</td><td><textarea id="code" rows="4" cols="60"></textarea></td></tr>
    </table>
    <asp:HiddenField ID="hfurl" runat="server" />
    <script type="text/javascript">
        function GetCode() {
            var url = document.getElementById("hfurl").value + "SearchBox.aspx?";
            var names = ["w", "h", "border", "bColor", "bgimg", "target", "title", "bianma"];
            for (var i = 0; i < names.length; i++) {
                url += (i > 0 ? "&" : "") + names[i] + "=" + encodeURIComponent(document.getElementById(names[i]).value);
            }
            var width = parseInt(document.getElementById("w").value) + 80;
            var height = parseInt(document.getElementById("h").value) + 20;
            document.getElementById("code").value = "<iframe src='" + url + "' width='" + width + "' height='" + height + "' frameborder='0' scrolling='no'></iframe>";
        }
    </script>
    </form>
</body>
</html>
