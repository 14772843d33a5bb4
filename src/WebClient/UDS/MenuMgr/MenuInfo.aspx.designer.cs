namespace UDS.MenuMgr
{
    public partial class MenuInfo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
