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
            return FindAll(Restrictions.Eq("USERUID", userUID));
        }
    }
}
