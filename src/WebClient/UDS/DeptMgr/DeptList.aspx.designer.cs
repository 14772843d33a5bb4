namespace UDS.DeptMgr
{
    public partial class DeptList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Button btn_new;
        protected global::System.Web.UI.WebControls.Literal l_DeptList;
        protected global::System.Web.UI.WebControls.Literal l_CurrentPageIndex;
        protected global::System.Web.UI.WebControls.Literal l_PageCount;
        protected global::System.Web.UI.WebControls.DropDownList ddl_PageSize;
        protected global::System.Web.UI.WebControls.Literal l_RowCount;
        protected global::System.Web.UI.WebControls.LinkButton lbn_first;
        protected global::System.Web.UI.WebControls.LinkButton lbn_pre;
        protected global::System.Web.UI.WebControls.LinkButton lbn_next;
        protected global::System.Web.UI.WebControls.LinkButton lbn_last;
        protected global::System.Web.UI.WebControls.DropDownList ddl_PageIndex;
    }
}
