namespace UDS.MenuMgr
{
    public partial class MenuList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Literal l_MenuList;
    }
}
