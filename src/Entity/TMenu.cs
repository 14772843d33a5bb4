/*
 * Binds T_MENU rows to TMenu, with each property mapped to the column named in its attribute.
 */
namespace Entity
{
    using Castle.ActiveRecord;
    /// <summary>
    /// 菜单
    /// </summary>
    [ActiveRecord("T_MENU")]
    public class TMenu : ActiveRecordBase<TMenu>
    {
        /// <summary>
        /// The database assigns MENU_ID on insert.
        /// </summary>
        [PrimaryKey("MENU_ID")]
        public int MENUID { get; set; }
        [Property("MENU_FATHERID")]
        public int MENUFATHERID { get; set; }
        [Property("MENU_LEVEL")]
        public int MENULEVEL { get; set; }
        [Property("MENU_NAME")]
        public string MENUNAME { get; set; }
        [Property("MENU_ENABLED")]
        public int MENUENABLED { get; set; }
        [Property("MENU_MEMO")]
        public string MENUMEMO { get; set; }
    }
}
