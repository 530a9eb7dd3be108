using Newtonsoft.Json;
using System;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// 批次写入远程控制项值的结果
    /// </summary>
    public class BatchWriteValueResult
    {
        /// <summary>
        /// 批次编号
        /// </summary>
        [JsonProperty("bid")]
        public long BatchUid { get; set; }

        /// <summary>
        /// Box number, sent as "bn".
        /// </summary>
        [JsonProperty("bn")]
        public string BoxNo { get; set; }

        /// <summary>
        /// 盒子别名
        /// </summary>
        [JsonProperty("alias")]
        public string Alias { get; set; }


        /// <summary>
        /// 分组名称
        /// </summary>
        [JsonProperty("dgn")]
        public string DmonGroupName { get; set; }

        /// <summary>
        /// 控制项名称
        /// </summary>
        [JsonProperty("dn")]
        public string DmonName { get; set; }


        /// <summary>
        /// 控制项的Uid
        /// </summary>
        [JsonProperty("duid")]
        public long DmonUid { get; set; }

        /// <summary>
        /// 请求编号
        /// </summary>
        [JsonProperty("reqId")]
        public long RequestId { get; set; }

        /// <summary>
        /// 写值状态
        /// </summary>
        [JsonProperty("ws")]
        public WriteStatus Status { get; set; }

        /// <summary>
        /// 控制项的数据类型
        /// </summary>
        [JsonProperty("dt")]
        public DataType DataType { get; set; }

        /// <summary>
        /// 控制项的值（字符串形式）
        /// </summary>
        [JsonProperty("v")]
        public string Value { get; set; }

        /// <summary>
        /// 远程控制项的状态
        /// </summary>
        [JsonProperty("ds")]
        public DMonStatus DmonStatus { get; set; }

        /// <summary>
        /// 最后写入数值的时间
        /// </summary>
        [JsonProperty("t")]
        public DateTime? LastWriteTime { get; set; }
    }
    
}
