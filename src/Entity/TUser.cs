/*
 * Binds T_USER rows to TUser, finds users by login account, and hashes passwords inside the
 * database.
 */
namespace Entity
{
    using System.Collections;
    using Castle.ActiveRecord;
    using NHibernate.Criterion;
    /// <summary>
    /// 用户
    /// </summary>
    [ActiveRecord("T_USER")]
    public class TUser : ActiveRecordBase<TUser>
    {
        [PrimaryKey("USER_ID")]
        public int USERID { get; set; }
        [Property("USER_UID")]
        public string USERUID { get; set; }
        [Property("USER_PASSWORD")]
        public string USERPASSWORD { get; set; }
        [Property("USER_TRUENAME")]
        public string USERTRUENAME { get; set; }
        [Property("USER_ROLES")]
        public string USERROLES { get; set; }
        [Property("USER_DEPT_ID")]
        public int USERDEPTID { get; set; }
        /// <summary>
        /// 按登录账号查询用户
        /// </summary>
        public static IList QueryUserByUserUID(string userUID)
        {
            // The criterion names the mapped property USERUID, not the column. The result is an
            // array that is empty when no account matches, so callers check Count before taking a
            // user.
            return FindAll(Restrictions.Eq("USERUID", userUID));
        }
        /// <summary>
        /// 口令散列(pgcrypto 的 bcrypt): 以存放的散列为盐, 算出的与存放的相同即口令正确
        /// </summary>
        public static string HashPassword(string password, string storedHash)
        {
            // A select with no from clause returns exactly one row, so Rows[0] always exists. A
            // correct password returns the stored hash unchanged; any other password returns a
            // different string.
            return EntityQuery.Load("select crypt(:p0, :p1) as HASH", new[] { "T_HASH" }, password, storedHash).Tables["T_HASH"].Rows[0]["HASH"].ToString();
        }
    }
}
