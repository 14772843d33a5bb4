/*
 * Checks a user name and password against TUser and, on a match, fills the session values that
 * ParentPage requires. It derives from Page directly, so it opens without a session.
 */
namespace UDS.Portal
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Entity;
    public partial class logon : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btn_Logon_Click(object sender, EventArgs e)
        {
            // Only the first matching user is checked.
            System.Collections.IList iList = TUser.QueryUserByUserUID(txt_UserName.Text.Trim());
            if (iList.Count > 0)
            {
                TUser user = (TUser)iList[0];
                // The stored password is passed to HashPassword together with the typed one, and
                // the result must equal the stored value exactly.
                if (TUser.HashPassword(txt_Pwd.Text.Trim(), user.USERPASSWORD) == user.USERPASSWORD)
                {
                    Session["UserUID"] = user.USERUID;
                    Session["UserTrueName"] = user.USERTRUENAME;
                    // ParentPage sends the browser back here if UserUID, UserTrueName or UserRole
                    // is empty.
                    Session["UserRole"] = user.USERROLES;
                    Session["UserDeptID"] = user.USERDEPTID;
                    Response.Redirect("Default.aspx");
                }
                else
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "error", "<script>alert('请输入正确的用户名和密码');</script>");
                }
            }
            else
            {
                // An unknown user and a wrong password get the same message.
                ClientScript.RegisterStartupScript(this.GetType(), "error", "<script>alert('请输入正确的用户名和密码');</script>");
            }
        }
    }
}
