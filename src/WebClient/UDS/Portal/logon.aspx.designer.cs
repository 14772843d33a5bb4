namespace UDS.Portal
{
    public partial class logon
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Button btn_Logon;
        protected global::System.Web.UI.WebControls.TextBox txt_UserName;
        protected global::System.Web.UI.WebControls.TextBox txt_Pwd;
    }
}
