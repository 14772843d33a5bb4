namespace UDS.DeptMgr
{
    public partial class DeptInfo
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txt_deptname;
        protected global::System.Web.UI.WebControls.TextBox txt_addr;
        protected global::System.Web.UI.WebControls.TextBox txt_tel;
        protected global::System.Web.UI.WebControls.RadioButtonList rbl_enable;
        protected global::System.Web.UI.WebControls.TextBox txt_sequence;
        protected global::System.Web.UI.WebControls.Button btn_submit;
        protected global::System.Web.UI.WebControls.Button btn_del;
        protected global::System.Web.UI.WebControls.Button btn_cancel;
    }
}
