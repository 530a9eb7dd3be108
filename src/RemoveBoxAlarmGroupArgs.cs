/*
 * Names an alarm group, serialized as uid, together with the owning box's ID and serial number.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public class RemoveBoxAlarmGroupArgs
    {
        [JsonProperty("boxId")]
        public long BoxId { get; set; }

        [JsonProperty("boxNo")]
        public string BoxNo { get; set; }

        [JsonProperty("uid")]
        public long AlarmGroupUid { get; set; }
    }
}
