<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="UDS.Portal.Default" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>UDS</title></head>
<body>
    <form id="form1" runat="server">
        <ul style="float: left; width: 200px"><asp:Literal ID="l_menu" runat="server" /></ul>
    </form>
    <iframe name="mainframe" style="width: 75%; height: 600px"></iframe>
</body>
</html>
