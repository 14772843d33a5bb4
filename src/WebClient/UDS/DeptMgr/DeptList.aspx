<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="DeptList.aspx.cs" Inherits="UDS.DeptMgr.DeptList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>机构管理</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="btn_new" runat="server" Text="新建" OnClick="btn_new_Click" />
        <table border="1">
            <tr><th></th><th>机构名称</th><th>地址</th><th>电话</th><th>启用</th><th>排序</th><th>编辑</th></tr>
            <asp:Literal ID="l_DeptList" runat="server" />
        </table>
        共 <asp:Literal ID="l_RowCount" runat="server" /> 条记录
        第 <asp:Literal ID="l_CurrentPageIndex" runat="server" /> / <asp:Literal ID="l_PageCount" runat="server" /> 页
        每页 <asp:DropDownList ID="ddl_PageSize" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_PageSize_SelectedIndexChanged">
            <asp:ListItem>5</asp:ListItem>
            <asp:ListItem>10</asp:ListItem>
            <asp:ListItem>20</asp:ListItem>
        </asp:DropDownList> 条
        <asp:LinkButton ID="lbn_first" runat="server" Text="首页" OnClick="lbn_first_Click" />
        <asp:LinkButton ID="lbn_pre" runat="server" Text="上一页" OnClick="lbn_pre_Click" />
        <asp:LinkButton ID="lbn_next" runat="server" Text="下一页" OnClick="lbn_next_Click" />
        <asp:LinkButton ID="lbn_last" runat="server" Text="末页" OnClick="lbn_last_Click" />
        转到 <asp:DropDownList ID="ddl_PageIndex" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddl_PageIndex_SelectedIndexChanged" /> 页
    </form>
</body>
</html>
