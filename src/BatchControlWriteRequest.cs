/*
 * The parameters for one batch remote-control write: the item's name and uid and the value to
 * write, sent under lower-case keys.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// 批次远程控制下发的参数
    /// </summary>
    public class BatchControlWriteRequest
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("uid")]
        public long Uid { get; set; }

        [JsonProperty("value")]
        public object Value { get; set; }
    }
}
