/*
 * Checks the menu tree order in the list and that an edit link opens its menu form.
 */
namespace UDS.Tests;

public class MenuTests
{
    [Fact]
    public void MenuListShowsTheTreeAndItsLinksOpenMenuInfo()
    {
        Site site = Site.LogOn("admin", "admin");
        string html = site.Get("/MenuMgr/MenuList.aspx");
        // Each row must appear after the previous one. A missing row gives -1 from IndexOf and
        // fails the assertion.
        int last = -1;
        foreach (var (name, memo, id) in new[] { ("机构管理", "机构", 2), ("机构列表", "机构的添加, 编辑, 删除", 3), ("系统管理", "系统", 4), ("菜单列表", "菜单树", 5) })
        {
            int at = html.IndexOf($"{name}<a href=\"MenuInfo.aspx\" class=\"itemadd\">添加子栏目</a></td><td>是</td><td>{memo}</td> <td><a href=\"MenuInfo.aspx?action=edit&menuid={id}\">编辑</a></td>");
            Assert.True(at > last, name);
            last = at;
        }
        // The form action contains the menu id, with & encoded as &amp;.
        Assert.Contains("<form method=\"post\" action=\"MenuInfo.aspx?action=edit&amp;menuid=5\" id=\"form1\">", site.Get("MenuInfo.aspx?action=edit&menuid=5"));
    }
}
