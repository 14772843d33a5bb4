<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DeptInfo.aspx.cs" Inherits="UDS.DeptMgr.DeptInfo" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>机构</title></head>
<body>
    <form id="form1" runat="server">
        机构名称 <asp:TextBox ID="txt_deptname" runat="server" /><br />
        地址 <asp:TextBox ID="txt_addr" runat="server" /><br />
        电话 <asp:TextBox ID="txt_tel" runat="server" /><br />
        启用 <asp:RadioButtonList ID="rbl_enable" runat="server" RepeatDirection="Horizontal" RepeatLayout="Flow" /><br />
        排序 <asp:TextBox ID="txt_sequence" runat="server" /><br />
        <asp:Button ID="btn_submit" runat="server" Text="提交" OnClick="btn_submit_Click" />
        <asp:Button ID="btn_del" runat="server" Text="删除" OnClick="btn_del_Click" />
        <asp:Button ID="btn_cancel" runat="server" Text="返回" OnClick="btn_cancel_Click" />
    </form>
</body>
</html>
