<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MenuList.aspx.cs" Inherits="UDS.MenuMgr.MenuList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>菜单管理</title></head>
<body>
    <form id="form1" runat="server">
        <table border="1">
            <tr><th></th><th>菜单名称</th><th>启用</th><th>备注</th><th>编辑</th><th>查看</th></tr>
            <asp:Literal ID="l_MenuList" runat="server" />
        </table>
    </form>
</body>
</html>
