/*
 * Base page that exposes the signed-in user's session values as strings and sends the browser to
 * the logon page when any of them is missing.
 */
namespace UDS.comm
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    /// <summary>
    /// 父页面
    /// </summary>
    public class ParentPage:Page
    {
        /// <summary>
        /// 用户登录账号
        /// </summary>
        public string UserUID
        {
            get
            {
                // A missing session entry reads as an empty string, which OnLoad treats as not
                // signed in.
                return Session["UserUID"] == null ? "" : Session["UserUID"].ToString();
            }
        }
        /// <summary>
        /// 用户真实姓名
        /// </summary>
        public string UserTrueName
        {
            get
            {
                return Session["UserTrueName"] == null ? "" : Session["UserTrueName"].ToString();
            }
        }
        /// <summary>
        /// 用户角色
        /// </summary>
        public string UserRole
        {
            get
            {
                return Session["UserRole"] == null ? "" : Session["UserRole"].ToString();
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            if (UserUID == "" || UserTrueName == "" || UserRole == "")
            {
                // Sets the parent window's location, so a page shown inside a frame moves the
                // whole window to the logon page.
                Response.Write("<script language=\"javascript\" type=\"text/javascript\">parent.location.href=\"../Portal/logon.aspx\";</script>");
                // Ends the response before base.OnLoad, so the derived page's Load handlers never
                // run.
                Response.End();
            }
            base.OnLoad(e);
        }
    }
}
