/*
 * Request shape for updating one target on a box, identified by Uid, with its name, contact
 * fields, memo, enabled flag and bound alarm group IDs.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class UpdateTargetArgs
    {
        /// <summary>
        /// Leaves Uid at 0, Enabled false and every reference property null until assigned.
        /// </summary>
        public UpdateTargetArgs()
        {
        }
        /// <summary>
        /// Sets every property except Memo, which stays null unless assigned afterwards; the alarm
        /// group list is stored by reference, not copied.
        /// </summary>
        public UpdateTargetArgs(long uid, string boxNo,string name, string cellphone, string email, bool enabled, IList<long> alarmGroupUidList)
        {
            this.Uid = uid;
            this.BoxNo = boxNo;
            this.Name = name;
            this.Cellphone = cellphone;
            this.Email = email;
            this.Enabled = enabled;
            this.AlarmGroupUidList = alarmGroupUidList;
        }

        /// <summary>
        /// 目标UID
        /// </summary>
        public long Uid { get; set; }

        /// <summary>
        /// 设备箱编号
        /// </summary>
        public string BoxNo { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string Cellphone { get; set; }

        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// 绑定的报警组集合
        /// </summary>
        public IList<long> AlarmGroupUidList { get; set; }
    }
}
