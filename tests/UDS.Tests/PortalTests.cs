/*
 * Checks that the portal menu follows the user's roles, and that a visitor without a session is
 * sent to the logon page.
 */
using System.Text.RegularExpressions;

namespace UDS.Tests;

public class PortalTests
{
    [Fact]
    public void MenuFollowsTheUsersRoles()
    {
        string admin = Site.LogOn("admin", "admin").Html;
        Assert.Contains("<h2>机构管理</h2><ul><li  style=\"margin-left:0px\"><a href=../DeptMgr/DeptList.aspx target=\"mainframe\">机构列表</a>", admin);
        Assert.Contains("<h2>系统管理</h2><ul><li  style=\"margin-left:0px\"><a href=../MenuMgr/MenuList.aspx target=\"mainframe\">菜单列表</a>", admin);

        // The dept account must get only the department group, with no system group and no
        // menu-list link.
        string dept = Site.LogOn("dept", "dept").Html;
        Assert.Contains("<h2>机构管理</h2><ul><li  style=\"margin-left:0px\"><a href=../DeptMgr/DeptList.aspx target=\"mainframe\">机构列表</a>", dept);
        Assert.DoesNotContain("系统管理", dept);
        Assert.DoesNotContain("MenuList.aspx", dept);
    }

    [Fact]
    public void GuardSendsAVisitorWithoutSessionToLogon()
    {
        Site site = new();
        // Without a session, Default.aspx returns only a script that sets parent.location.href.
        // Following that address must show the logon form.
        string href = Regex.Match(site.Get("Portal/Default.aspx"), "^<script [^>]*>parent.location.href=\"([^\"]+)\";</script>").Groups[1].Value;
        Assert.Contains("id=\"txt_UserName\"", site.Get(href));
        // The list page must not show department data to a visitor who has not logged on.
        Assert.DoesNotContain("总部", site.Get("/DeptMgr/DeptList.aspx"));
    }
}
