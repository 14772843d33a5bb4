/*
 * Lists departments one page at a time as HTML table rows, with paging driven by a page-size
 * dropdown, a page-number dropdown and four link buttons. Every handler funnels into InitDeptList,
 * which queries TDept.QueryDeptList with the page, the page size and the signed-in user. It then
 * writes the rows, total and page count into literals, rebuilds the page-number list and enables
 * the links. On postback, the handlers read the current page from ddl_PageIndex and the page count
 * from l_PageCount to work out the page to show.
 */
namespace UDS.DeptMgr
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Data;
    using UDS.comm;
    public partial class DeptList : ParentPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                InitDeptList(1);
            }
        }
        /// <summary>
        /// Expects a T_ROWCOUNT table with a count column in its first row, and a T_List table
        /// holding the rows of the requested page.
        /// </summary>
        private void InitDeptList(int PageIndex)
        {
            StringBuilder sBuilder = new StringBuilder();
            DataSet dataSet = Entity.TDept.QueryDeptList(PageIndex, Convert.ToInt32(ddl_PageSize.SelectedValue), UserUID);
            DataTable dataTable = dataSet.Tables["T_ROWCOUNT"];
            string RowCount = (dataTable.Rows[0]["count"] == null ? "error" : dataTable.Rows[0]["count"].ToString());//总记录数
            for (int i = 0; i <= dataSet.Tables["T_List"].Rows.Count - 1; i++)
            {
                sBuilder.Append("<tr>");
                sBuilder.Append("<td><input type=\"checkbox\" name=\"infosid1\" value=\"1\" /></td>");
                sBuilder.Append("<td>" + HttpUtility.HtmlEncode(dataSet.Tables["T_List"].Rows[i]["DEPT_NAME"].ToString()) + "</td>");
                sBuilder.Append("<td>" + HttpUtility.HtmlEncode(dataSet.Tables["T_List"].Rows[i]["DEPT_ADDR"].ToString()) + "</td>");
                sBuilder.Append("<td>" + HttpUtility.HtmlEncode(dataSet.Tables["T_List"].Rows[i]["DEPT_TEL"].ToString()) + "</td>");
                if (dataSet.Tables["T_List"].Rows[i]["DEPT_ENABLED"].ToString() == "1")
                {
                    sBuilder.Append("<td>是</td>");
                }
                else
                {
                    sBuilder.Append("<td>否</td>");
                }
                sBuilder.Append("<td>" + dataSet.Tables["T_List"].Rows[i]["DEPT_SORT"].ToString() + "</td>");
                // Edit links pass NEWKEY_ID as deptid, which DeptInfo reads back to load and save
                // the record.
                sBuilder.Append("<td><a href='DeptInfo.aspx?action=edit&deptid=" + dataSet.Tables["T_List"].Rows[i]["NEWKEY_ID"].ToString() + "'>编辑</a></td>");
                sBuilder.Append("</tr>");
            }
            l_DeptList.Text = sBuilder.ToString();
            l_CurrentPageIndex.Text = PageIndex.ToString();
            l_RowCount.Text = RowCount;
            // The page count is the ceiling of rows over page size. At 10 per page, 25 rows give
            // 25/10 = 2 with remainder 5, so 3 pages; 20 rows give exactly 2; 0 rows fall into
            // this first branch and give 1.
            if (Convert.ToInt32(RowCount) <= Convert.ToInt32(ddl_PageSize.SelectedValue))
            {
                l_PageCount.Text = "1";
            }
            else
            {
                if (Convert.ToInt32(RowCount) % Convert.ToInt32(ddl_PageSize.SelectedValue) == 0)
                {
                    l_PageCount.Text = (Convert.ToInt32(RowCount) / Convert.ToInt32(ddl_PageSize.SelectedValue)).ToString();
                }
                else
                {
                    l_PageCount.Text = (Convert.ToInt32(RowCount) / Convert.ToInt32(ddl_PageSize.SelectedValue) + 1).ToString();
                }
            }
            int PageCount = Convert.ToInt32(l_PageCount.Text);
            // The list is rebuilt on each call, so its items always run from 1 to the current page
            // count.
            ddl_PageIndex.Items.Clear();
            for (int i = 1; i <= PageCount; i++)
            {
                ListItem item = new ListItem();
                item.Text = i.ToString();
                item.Value = i.ToString();
                ddl_PageIndex.Items.Add(item);
            }
            // With one page, all four links are disabled; otherwise first and previous are off on
            // page 1, and next and last are off on the final page.
            if (PageCount <= 1)
            {
                lbn_first.Enabled = false;
                lbn_pre.Enabled = false;
                lbn_next.Enabled = false;
                lbn_last.Enabled = false;
            }
            else
            {
                if (PageIndex == 1)
                {
                    lbn_first.Enabled = false;
                    lbn_pre.Enabled = false;
                    lbn_next.Enabled = true;
                    lbn_last.Enabled = true;
                }
                else if (PageIndex == PageCount)
                {
                    lbn_first.Enabled = true;
                    lbn_pre.Enabled = true;
                    lbn_next.Enabled = false;
                    lbn_last.Enabled = false;
                }
                else
                {
                    lbn_first.Enabled = true;
                    lbn_pre.Enabled = true;
                    lbn_next.Enabled = true;
                    lbn_last.Enabled = true;
                }
            }
            // The selection is set after the rebuild, because Clear drops the earlier one.
            ddl_PageIndex.SelectedValue = PageIndex.ToString();
        }

        protected void ddl_PageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is page 1, so a new page size restarts from the first page before the
            // page-number items are replaced.
            ddl_PageIndex.SelectedIndex = 0;
            InitDeptList(Convert.ToInt32(ddl_PageIndex.SelectedValue));
        }

        protected void ddl_PageIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            InitDeptList(Convert.ToInt32(ddl_PageIndex.SelectedValue));
        }

        protected void lbn_first_Click(object sender, EventArgs e)
        {
            InitDeptList(1);
            ddl_PageIndex.SelectedValue = "1";
        }

        protected void lbn_pre_Click(object sender, EventArgs e)
        {
            // The target page is read from the dropdown before InitDeptList rebuilds it, and
            // InitDeptList already leaves the dropdown on that page.
            InitDeptList(Convert.ToInt32(ddl_PageIndex.SelectedValue) - 1);
            ddl_PageIndex.SelectedValue = Convert.ToInt32(ddl_PageIndex.SelectedValue).ToString();
        }

        protected void lbn_next_Click(object sender, EventArgs e)
        {
            // The target page is computed from the dropdown before InitDeptList clears and refills
            // it.
            InitDeptList(Convert.ToInt32(ddl_PageIndex.SelectedValue) + 1);
            ddl_PageIndex.SelectedValue = Convert.ToInt32(ddl_PageIndex.SelectedValue).ToString();
        }

        protected void lbn_last_Click(object sender, EventArgs e)
        {
            // Uses the page count that the last InitDeptList call wrote to l_PageCount.
            InitDeptList(Convert.ToInt32(l_PageCount.Text));
            ddl_PageIndex.SelectedValue = l_PageCount.Text;
        }

        protected void btn_new_Click(object sender, EventArgs e)
        {
            Response.Redirect("DeptInfo.aspx?action=add");
        }
    }
}
