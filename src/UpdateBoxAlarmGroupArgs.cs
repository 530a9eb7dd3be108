/*
 * Mirrors AddBoxAlarmGroupArgs with the group's own ID added as uid; name, memo and contact IDs
 * serialize as name, memo and cuids. Every property carries an explicit JsonProperty name, so
 * renaming a C# property leaves the JSON unchanged.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public class UpdateBoxAlarmGroupArgs
    {
        /// <summary>
        /// 调度组ID。
        /// </summary>
        [JsonProperty("uid")]
        public long AlarmGroupUid { get; set; }

        [JsonProperty("boxId")]
        public long BoxId { get; set; }

        [JsonProperty("boxNo")]
        public string BoxNo { get; set; }

        /// <summary>
        /// 调度组名称。
        /// </summary>
        [JsonProperty("name")]
        public string AlarmGroupName { get; set; }

        [JsonProperty("memo")]
        public string AlarmGroupMemo { get; set; }

        /// <summary>
        /// 收告警者ID列表。
        /// </summary>
        [JsonProperty("cuids")]
        public IList<long> ContactUids { get; set; }
    }
}
