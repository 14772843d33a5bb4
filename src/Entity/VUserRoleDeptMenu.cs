/*
 * Reads roles and menus from the view. Each method returns the single table that EntityQuery
 * loads.
 */
namespace Entity
{
    using System.Data;
    /// <summary>
    /// 用户角色机构菜单视图 V_USER_ROLE_DEPT_MENU
    /// </summary>
    public static class VUserRoleDeptMenu
    {
        /// <summary>
        /// 用户的角色, 每个角色一行
        /// </summary>
        public static DataTable QueryRoleByUser(string userUID)
        {
            // Distinct collapses the repeated view rows into one row per role.
            return EntityQuery.Load("select distinct ROLE_ID from V_USER_ROLE_DEPT_MENU where USER_UID = :p0", new[] { "T_Role" }, userUID).Tables[0];
        }
        /// <summary>
        /// 角色(逗号分隔的角色号)的菜单, 每个菜单一行
        /// </summary>
        public static DataTable QueryMenuByRole(string roleIDs)
        {
            // string_to_array splits "1,3" into {1,3}, so menus of either role match. Distinct
            // lists a menu shared by several roles only once.
            return EntityQuery.Load("select distinct MENU_ID, MENU_NAME, MENU_LEVEL, MENU_FATHERID, MENU_URL from V_USER_ROLE_DEPT_MENU"
                + " where ROLE_ID = any(string_to_array(:p0, ',')::int[]) order by MENU_ID", new[] { "T_Menu" }, roleIDs).Tables[0];
        }
    }
}
