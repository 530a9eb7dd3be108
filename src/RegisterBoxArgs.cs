/*
 * Arguments for registering a box. One constructor names the group by its numeric BoxGroupId and
 * the other by GroupName, and each leaves the other field at its default (0 or null). The
 * parameter orders also differ: the box number comes third in the first constructor and first in
 * the second. Positional calls must follow the constructor they use.
 */
namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// 盒子注册参数
    /// </summary>
    public class RegisterBoxArgs
    {

        public RegisterBoxArgs() { }

        public RegisterBoxArgs(long boxGroupId, string boxPassword, string boxNo, string alias)
        {
            BoxGroupId = boxGroupId;
            BoxPassword = boxPassword;
            BoxNo = boxNo;
            Alias = alias;
        }

        public RegisterBoxArgs(string boxNo, string boxPassword, string alias, string groupName)
        {
            BoxNo = boxNo;
            BoxPassword = boxPassword;
            Alias = alias;
            GroupName = groupName;
        }

        /// <summary>
        /// 盒子分组id
        /// </summary>
        public long BoxGroupId { get; set; }
        /// <summary>
        /// 盒子编号
        /// </summary>
        public string BoxNo { get; set; }
        /// <summary>
        /// 盒子密码
        /// </summary>
        public string BoxPassword { get; set; }
        /// <summary>
        /// 别名
        /// </summary>
        public string Alias { get; set; }

        public string GroupName { get; set; }
    }
}
