/*
 * Describes a new alarm group for a box, identified by numeric ID and serial number. JsonProperty
 * attributes write the group name and memo as "name" and "memo" and the contact ID list as
 * "cuids".
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public class AddBoxAlarmGroupArgs
    {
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
        /// 调度组所包含的告警接收者列表。
        /// </summary>
        [JsonProperty("cuids")]
        public IList<long> ContactUids { get; set; }
    }
}
