/*
 * Drives the department pages with an admin session and checks paging, add, edit, delete and a
 * refused save. The assertions expect exactly six seeded departments, so each test leaves that
 * count unchanged.
 */
using System.Text.RegularExpressions;

namespace UDS.Tests;

public class DeptTests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so every test starts with a fresh admin logon.
    /// </summary>
    readonly Site site = Site.LogOn("admin", "admin");

    [Fact]
    public void ListPagesThroughTheSeededDepartments()
    {
        site.Get("/DeptMgr/DeptList.aspx");
        // With six rows split into two pages, the default page size is between 3 and 5.
        Assert.Contains("共 6 条记录", site.Html);
        Assert.Contains("第 1 / 2 页", site.Html);
        Assert.Contains("<td>总部</td><td>北京市东城区1号</td><td>010-10000001</td><td>是</td><td>1</td><td><a href='DeptInfo.aspx?action=edit&deptid=1'>编辑</a></td>", site.Html);
        Assert.DoesNotContain("旧仓库", site.Html);

        // Setting __EVENTTARGET to the link's id is how a link-button postback is triggered.
        site.PostBack("__EVENTTARGET", "lbn_next");
        Assert.Contains("第 2 / 2 页", site.Html);
        Assert.Contains("<td>旧仓库</td><td>天津市河西区3号</td><td>022-10000006</td><td>否</td><td>6</td>", site.Html);
        Assert.DoesNotContain("总部", site.Html);

        // The select is set to 10 and also named as the event target, so all six rows fit on a
        // single page.
        site.PostBack("__EVENTTARGET", "ddl_PageSize", "ddl_PageSize", "10");
        Assert.Contains("第 1 / 1 页", site.Html);
        Assert.Contains("<td>总部</td>", site.Html);
        Assert.Contains("<td>旧仓库</td>", site.Html);
    }

    [Fact]
    public void AddEditAndDeleteADepartment()
    {
        site.Get("/DeptMgr/DeptList.aspx");
        site.PostBack("btn_new", "新建");
        // A new department has nothing to delete, so the form shows no delete button.
        Assert.DoesNotContain("btn_del", site.Html);
        site.PostBack("txt_deptname", "测试部", "txt_addr", "广州市1号", "txt_tel", "020-1", "rbl_enable", "0", "txt_sequence", "0", "btn_submit", "提交");
        Assert.Contains("共 7 条记录", site.Html);
        // The database assigns the new row's id, so the edit link is read from the list rather
        // than predicted.
        string edit = Regex.Match(site.Html, "<td>测试部</td><td>广州市1号</td><td>020-1</td><td>否</td><td>0</td><td><a href='(DeptInfo.aspx\\?action=edit&deptid=\\d+)'>").Groups[1].Value;

        site.Get(edit);
        Assert.Contains("value=\"测试部\" name=\"txt_deptname\"", site.Html);
        Assert.Contains("value=\"广州市1号\" name=\"txt_addr\"", site.Html);
        Assert.Contains("name=\"rbl_enable\" value=\"0\" checked=\"checked\"", site.Html);
        Assert.Contains("value=\"0\" name=\"txt_sequence\"", site.Html);
        // The ampersand checks that the list HTML-encodes the name as &amp;.
        site.PostBack("txt_deptname", "测试&二部", "btn_submit", "提交");
        Assert.Contains("共 7 条记录", site.Html);
        Assert.Contains("<td>测试&amp;二部</td><td>广州市1号</td><td>020-1</td><td>否</td><td>0</td>", site.Html);

        site.Get(edit);
        // Deleting brings the count back to six, restoring the seed data the other tests expect.
        site.PostBack("btn_del", "删除");
        Assert.Contains("共 6 条记录", site.Html);
        Assert.DoesNotContain("二部", site.Html);
    }

    [Fact]
    public void SubmitWithEmptySortSavesNothing()
    {
        site.Get("/DeptMgr/DeptInfo.aspx?action=add");
        // An empty sort value fails to save, so the page stays on DeptInfo.aspx and shows the
        // alert.
        site.PostBack("txt_deptname", "无排序部", "txt_sequence", "", "btn_submit", "提交");
        Assert.EndsWith("/DeptMgr/DeptInfo.aspx", site.Url.AbsolutePath);
        Assert.Contains("alert('保存失败')", site.Html);
        site.Get("/DeptMgr/DeptList.aspx");
        Assert.Contains("共 6 条记录", site.Html);
        Assert.DoesNotContain("无排序部", site.Html);
    }
}
