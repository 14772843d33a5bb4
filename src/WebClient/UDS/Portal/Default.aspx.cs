/*
 * Builds the portal navigation for the signed-in user from the menus granted to their roles.
 * LoadMenu gathers the user's role ids and fetches the matching menu rows once. InitMenu then
 * turns the level-1 rows into headed groups, and InitOtherMenu fills each group's list recursively
 * from the same table.
 */
namespace UDS.Portal
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Data;
    using Entity;
    using UDS.comm;

    public partial class Default : ParentPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                LoadMenu(UserUID);
            }
        }
        /// <summary>
        /// 加载菜单信息
        /// </summary>
        private void LoadMenu(string useruid)
        {
            // Ids are joined with trailing commas: roles 3 and 7 give "3,7,", which TrimEnd turns
            // into "3,7". With no roles the string stays empty and no menu is rendered.
            string roleids = string.Empty;
            //取得用户角色列表
            DataTable dt_UserRole = VUserRoleDeptMenu.QueryRoleByUser(UserUID);
            for (int i = 0; i <= dt_UserRole.Rows.Count - 1; i++)
            {
                roleids += dt_UserRole.Rows[i]["Role_ID"].ToString() + ",";
            }
            DataTable dt_RoleMenu;
            if (roleids != string.Empty)
            {
                //取得角色对应的菜单
                roleids = roleids.TrimEnd(',');
                dt_RoleMenu = VUserRoleDeptMenu.QueryMenuByRole(roleids);

                InitMenu(dt_RoleMenu);
            }
        }
        /// <summary>
        /// 初始化第一级菜单
        /// </summary>
        private void InitMenu(DataTable dt_RoleMenu)
        {
            DataView dv = new DataView(dt_RoleMenu);
            dv.RowFilter = "Menu_LEVEL=1";
            int rows = dv.Count;
            for (int i = 0; i <= rows - 1; i++)
            {
                l_menu.Text += "<li>";
                l_menu.Text += "<h2>" + dv[i]["Menu_Name"] + "</h2>";
                l_menu.Text += "<ul>";
                InitOtherMenu(dt_RoleMenu, dv[i]["Menu_ID"].ToString());
                l_menu.Text += "</ul>";
                l_menu.Text += "</li>";
            }
        }
            
        /// <summary>
        /// 初始化其他级菜单
        /// </summary>
        private void InitOtherMenu(DataTable dt_RoleMenu, string MenuFatherid)
        {
            DataView dv = new DataView(dt_RoleMenu);
            dv.RowFilter = "Menu_Fatherid= " + MenuFatherid;
            int rows = dv.Count;
            for (int i = 0; i <= rows - 1; i++)
            {
                // Descendants are written as one flat list, indented by level: level 2 gets
                // (2-2)*20 = 0px and level 3 gets 20px. Each item is followed at once by its own
                // children.
                l_menu.Text += "<li  style=\"margin-left:" + (Convert.ToInt32(dv[i]["MENU_LEVEL"]) - 2) * 20 + "px\"><a href=" + dv[i]["MENU_URL"] + " target=\"mainframe\">" + dv[i]["MENU_NAME"] + "</a></li>";
                InitOtherMenu(dt_RoleMenu, dv[i]["Menu_ID"].ToString());
            }
        }
    }
}
