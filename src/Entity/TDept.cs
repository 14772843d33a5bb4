/*
 * Binds T_DEPT rows to TDept through the column names in the attributes, and adds a paged
 * department listing.
 */
namespace Entity
{
    using System.Data;
    using Castle.ActiveRecord;
    /// <summary>
    /// 机构
    /// </summary>
    [ActiveRecord("T_DEPT")]
    public class TDept : ActiveRecordBase<TDept>
    {
        /// <summary>
        /// The database assigns DEPT_ID on insert.
        /// </summary>
        [PrimaryKey("DEPT_ID")]
        public int DEPTID { get; set; }
        [Property("DEPT_NAME")]
        public string DEPTNAME { get; set; }
        [Property("DEPT_ADDR")]
        public string DEPTADDR { get; set; }
        [Property("DEPT_TEL")]
        public string DEPTTEL { get; set; }
        [Property("DEPT_ENABLED")]
        public int DEPTENABLED { get; set; }
        [Property("DEPT_SORT")]
        public int DEPTSORT { get; set; }
        /// <summary>
        /// 机构列表: 表T_ROWCOUNT为总记录数, 表T_List为按排序的第pageIndex页(从1起)
        /// </summary>
        public static DataSet QueryDeptList(int pageIndex, int pageSize, string userUID)
        {
            // Both statements run in one command, so the count lands in T_ROWCOUNT and the page
            // lands in T_List. For pageIndex 2 and pageSize 5 this gives limit 5 offset 5, which
            // is rows 6 to 10. DEPT_ID breaks ties in DEPT_SORT, so page boundaries stay stable.
            return EntityQuery.Load("select count(*) from T_DEPT;"
                + " select DEPT_ID as NEWKEY_ID, DEPT_NAME, DEPT_ADDR, DEPT_TEL, DEPT_ENABLED, DEPT_SORT from T_DEPT order by DEPT_SORT, DEPT_ID limit :p0 offset :p1",
                new[] { "T_ROWCOUNT", "T_List" }, pageSize, (pageIndex - 1) * pageSize);
        }
    }
}
