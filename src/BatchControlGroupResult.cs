/*
 * A batch-control group as returned in JSON with lower-case keys: uid, name, the data type of its
 * items, a keyword and a memo.
 */
using Newtonsoft.Json;
using System;

namespace FBoxClientDriver.Contract
{
    public class BatchControlGroupResult
    {
        /// <summary>
        /// 分组编号
        /// </summary>
        [JsonProperty("uid")]
        public long Uid { get; set; }

        /// <summary>
        /// 分组名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 控制项的数据类型
        /// </summary>
        [JsonProperty("type")]
        public DataType Type { get; set; }

        /// <summary>
        /// The property is named KeyCondition but its JSON key is "keyword"; changing the attribute
        /// changes the wire format.
        /// </summary>
        [JsonProperty("keyword")]
        public string KeyCondition { get; set; }

        /// <summary>
        /// 分组备注
        /// </summary>
        [JsonProperty("memo")]
        public string Memo { get; set; }
    }
}
