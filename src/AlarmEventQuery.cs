using System;
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Alarm history query for one box within a time range.
    /// </summary>
    public class AlarmEventQuery
    {
        public AlarmEventQuery()
        {
        }

        /// <summary>
        /// 告警历史查询。
        /// </summary>
        /// <param name="boxNo">设备序列号。</param>
        /// <param name="beginTime">开始时间。</param>
        /// <param name="endTime">结束时间。</param>
        /// <param name="name">告警定义名称。</param>
        /// <param name="limit">最多返回记录数。</param>
        public AlarmEventQuery(string boxNo, DateTime beginTime, DateTime endTime, int limit = 100, string name = null)
        {
            BoxNo = boxNo;
            BeginTime = beginTime;
            EndTime = endTime;
            Limit = limit;
            Name = name;
        }

        /// <summary>
        /// 设备序列号。
        /// </summary>
        public string BoxNo { get; set; }

        /// <summary>
        /// 开始时间。
        /// </summary>
        public DateTime BeginTime { get; set; }

        /// <summary>
        /// 结束时间。
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 最多返回记录数。
        /// </summary>
        public int Limit { get; set; }

        /// <summary>
        /// 告警定义名称。
        /// </summary>
        [JsonProperty("realname")]
        public String Name { get; set; }

        /// <summary>
        /// 告警定义名称（废弃）。
        /// </summary>
        [JsonProperty("name")]
        public String Code { get; set; }
    }

    /// <summary>
    /// Alarm history query limited to the given alarm IDs.
    /// </summary>
    public class AlarmEventQuery2
    {
        public AlarmEventQuery2()
        {
        }

        /// <summary>
        /// 指定ID查询告警历史。
        /// </summary>
        /// <param name="boxNo">设备序列号。</param>
        /// <param name="ids">告警ID列表。</param>
        /// <param name="beginTime">开始时间。</param>
        /// <param name="endTime">结束时间。</param>
        /// <param name="limit">最多返回记录数。</param>
        public AlarmEventQuery2(string boxNo, System.Collections.Generic.IList<Int64> ids, DateTime beginTime, DateTime endTime, int limit = 100)
        {
            BoxNo = boxNo;
            Ids = ids;
            BeginTime = beginTime;
            EndTime = endTime;
            Limit = limit;
        }

        /// <summary>
        /// 告警ID列表。
        /// </summary>
        public System.Collections.Generic.IList<Int64> Ids { get; set; }

        /// <summary>
        /// 开始时间。
        /// </summary>
        public DateTime BeginTime { get; set; }

        /// <summary>
        /// 结束时间。
        /// </summary>
        public System.DateTime EndTime { get; set; }

        /// <summary>
        /// 最多返回记录数。
        /// </summary>
        public int Limit { get; set; }

        public String BoxNo { get; set; }
    }
}
