/*
 * Shows one department for adding or editing, chosen by the action query value, and writes it back
 * through TDept inside a transaction. On first load, InitDeptInfo adds the "1" and "0" radio items
 * before Page_Load fills the fields, because the selected value can only be set once those items
 * exist. Save, cancel and delete all return to DeptList.aspx, whose edit links open this page with
 * action=edit and a deptid.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Entity;

namespace UDS.DeptMgr
{
    /// <summary>
    /// 机构添加窗口
    /// </summary>
    public partial class DeptInfo : comm.ParentPage
    {

        /// <summary>
        /// A missing action gives an empty string, so neither "add" nor "edit" matches: the form
        /// opens blank and the delete button stays visible.
        /// </summary>
        private string action
        {
            get
            {
                return Request["action"] == null ? string.Empty : Request["action"];
            }
        }
        /// <summary>
        /// A missing deptid gives 0, and a value that is not an integer makes Convert.ToInt32
        /// throw.
        /// </summary>
        private int deptid
        {
            get
            {
                return Request["deptid"] == null ? 0 : Convert.ToInt32(Request["deptid"]);
            }
        }


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                InitDeptInfo();
                if (action == "edit")
                {
                    TDept dept = TDept.Find(deptid);
                    txt_deptname.Text = dept.DEPTNAME;
                    txt_addr.Text = dept.DEPTADDR;
                    txt_tel.Text = dept.DEPTTEL;
                    // Any value other than the "1" and "0" items added in InitDeptInfo makes
                    // SelectedValue throw.
                    rbl_enable.SelectedValue = dept.DEPTENABLED.ToString();
                    txt_sequence.Text = dept.DEPTSORT.ToString();
                }
            }
        }
        /// <summary>
        /// 初始化机构设置页面
        /// </summary>
        private void InitDeptInfo()
        {

            ListItem li1 = new ListItem();
            li1.Text = "是";
            li1.Value = "1";
            li1.Selected = true;

            ListItem li2 = new ListItem();
            li2.Text = "否";
            li2.Value = "0";

            rbl_enable.Items.Add(li1);
            rbl_enable.Items.Add(li2);
            if (action == "add")
            {
                btn_del.Visible = false;
            }
        }
        /// <summary>
        /// 提交按钮事件
        /// </summary>
        protected void btn_submit_Click(object sender, EventArgs e)
        {
            using (Castle.ActiveRecord.TransactionScope ts = new Castle.ActiveRecord.TransactionScope())
            {
                try
                {
                    TDept dept = new TDept();
                    // The query id is copied only when editing; in add mode, DEPTID keeps its
                    // default on the new object.
                    if (action == "edit")
                    {
                        dept.DEPTID = deptid;
                    }

                    dept.DEPTNAME = txt_deptname.Text.Trim();
                    dept.DEPTADDR = txt_addr.Text.Trim();
                    dept.DEPTTEL = txt_tel.Text.Trim();
                    dept.DEPTENABLED = Convert.ToInt32(rbl_enable.SelectedValue);
                    // A blank or non-numeric sequence throws here, and the catch turns that into a
                    // rollback and an alert.
                    dept.DEPTSORT = Convert.ToInt32(txt_sequence.Text.Trim());
                    dept.Save();
                    ts.VoteCommit();
                }
                catch
                {
                    ts.VoteRollBack();
                    ClientScript.RegisterStartupScript(this.GetType(), "error", "<script>alert('保存失败');</script>");
                    return;
                }
            }
            // This is reached only after the commit vote, and it sits outside the try, so the
            // abort that ends the response is not caught as a save failure.
            Response.Redirect("DeptList.aspx");
        }
        /// <summary>
        /// 返回按钮事件
        /// </summary>
        protected void btn_cancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("DeptList.aspx");
        }
        /// <summary>
        /// 删除按钮事件
        /// </summary>
        protected void btn_del_Click(object sender, EventArgs e)
        {
            // Delete builds a fresh object that carries only the query-string id.
            TDept dept = new TDept();
            dept.DEPTID = deptid;
            dept.Delete();
            Response.Redirect("DeptList.aspx");
        }
    }
}
