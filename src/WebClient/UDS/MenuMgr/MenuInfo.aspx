<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="MenuInfo.aspx.cs" Inherits="UDS.MenuMgr.MenuInfo" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>菜单</title></head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
