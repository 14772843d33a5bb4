<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="logon.aspx.cs" Inherits="UDS.Portal.logon" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>UDS 登录</title></head>
<body>
    <form id="form1" runat="server">
        用户名 <asp:TextBox ID="txt_UserName" runat="server" />
        密码 <asp:TextBox ID="txt_Pwd" runat="server" TextMode="Password" />
        <asp:Button ID="btn_Logon" runat="server" Text="登录" OnClick="btn_Logon_Click" />
    </form>
</body>
</html>
