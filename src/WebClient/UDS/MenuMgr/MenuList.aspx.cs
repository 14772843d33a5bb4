/*
 * Builds the menu tree as table rows in one literal from every TMenu record, starting below each
 * level-0 menu.
 */
namespace UDS.MenuMgr
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using UDS.comm;

    public partial class MenuList : ParentPage
    {
        /// <summary>
        /// This runs on every request, postbacks included, and appends each level-0 menu's
        /// descendants in turn; the level-0 menus themselves get no row.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            Entity.TMenu[] MenuList = Entity.TMenu.FindAll();
            foreach (Entity.TMenu Menu in MenuList)
            {
                if (Menu.MENULEVEL == 0)
                {
                    InitMenu(MenuList, Menu.MENUID);
                }
            }
        }
        /// <summary>
        /// Works depth-first: each child row is written and its own children follow right after it,
        /// so a subtree stays together. Each call scans the whole array. The row id uses the
        /// parent's id and the class uses the child's level, so a level-2 child of menu 5 gets tr_5
        /// and layer2.
        /// </summary>
        private void InitMenu(Entity.TMenu[] MenuList, int MENUID)
        {
            foreach (Entity.TMenu Menu in MenuList)
            {
                if (Menu.MENUFATHERID == MENUID)
                {
                    l_MenuList.Text += "<tr id=\"tr_" + MENUID.ToString() + "\" class=\"layer" + Menu.MENULEVEL.ToString() + "\">";
                    l_MenuList.Text += "<td><b>-</b></td>";
                    l_MenuList.Text += "<td class=\"tref\">" + Menu.MENUNAME + "<a href=\"MenuInfo.aspx\" class=\"itemadd\">添加子栏目</a></td>";
                    if (Menu.MENUENABLED == 1)
                    {
                        l_MenuList.Text += "<td>是</td>";
                    }
                    else
                    {
                        l_MenuList.Text += "<td>否</td>";
                    }
                    l_MenuList.Text += "<td>" + Menu.MENUMEMO + "</td>";
                    l_MenuList.Text += " <td><a href=\"MenuInfo.aspx?action=edit&menuid=" + Menu.MENUID.ToString() + "\">编辑</a></td>";
                    l_MenuList.Text += "<td><a href=\"MenuInfo.aspx?action=edit&menuid=" + Menu.MENUID.ToString() + "\">查看</a></td>";
                    l_MenuList.Text += "</tr>";
                    InitMenu(MenuList, Menu.MENUID);
                }
            }
        }
    }
}
