using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// 盒子批量写入请求参数
    /// </summary>
    public class MultiWriteValueRequest
    {
        /// <summary>
        /// Box number, sent as "bn"; the group name and point name together pick the point inside
        /// that box.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("bn")]
        public string BoxNo { get; set; }

        /// <summary>
        /// 数据点组名
        /// </summary>
        [Newtonsoft.Json.JsonProperty("gn")]
        public string DmonGroupName { get; set; }

        /// <summary>
        /// 数据点名
        /// </summary>
        [Newtonsoft.Json.JsonProperty("n")]
        public string Name { get; set; }

        /// <summary>
        /// 写入值
        /// </summary>
        [Newtonsoft.Json.JsonProperty("v")]
        public object Value { get; set; }

    }

    /// <summary>
    /// 批次写入的响应参数
    /// </summary>
    public class MultiBoxWriteValueResponse
    {
        /// <summary>
        /// Errors starts as an empty list, so a response with no errors still gives a list, never
        /// null.
        /// </summary>
        public MultiBoxWriteValueResponse()
        {
            Errors = new List<MultiParameterError>();
        }

        /// <summary>
        /// 请求编号
        /// </summary>
        public int RequestId { get; set; }

        /// <summary>
        /// 请求项中可能产生的错误列表信息
        /// </summary>
        public IList<MultiParameterError> Errors { get; set; }
    }

    /// <summary>
    /// One failed item in a multi box write, found by box, group and point name.
    /// </summary>
    public class MultiParameterError 
    {
        /// <summary>
        /// 盒子编号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("bn")]
        public string BoxNo { get; set; }

        /// <summary>
        /// 数据点组名
        /// </summary>
        [Newtonsoft.Json.JsonProperty("gn")]
        public string DmonGroupName { get; set; }

        /// <summary>
        /// 数据点名
        /// </summary>
        [Newtonsoft.Json.JsonProperty("n")]
        public string Name { get; set; }

        /// <summary>
        /// 批量写入错误类型
        /// </summary>
        [Newtonsoft.Json.JsonProperty("errorType")]
        public MultiBoxErrorType MultiBoxErrorType { get; set; }
    }

    /// <summary>
    /// 批次写入的日志响应参数
    /// </summary>
    public class MultiBoxWriteValueLogResponse
    {
        /// <summary>
        /// 盒子编号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("bn")]
        public string BoxNo { get; set; }

        /// <summary>
        /// 数据点组名
        /// </summary>
        [Newtonsoft.Json.JsonProperty("gn")]
        public string DmonGroupName { get; set; }

        /// <summary>
        /// 数据点名
        /// </summary>
        [Newtonsoft.Json.JsonProperty("n")]
        public string Name { get; set; }

        /// <summary>
        /// 写入值
        /// </summary>
        [Newtonsoft.Json.JsonProperty("v")]
        public object Value { get; set; }

        /// <summary>
        /// 写入状态
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ws")]
        public WriteStatus WriteStatus { get; set; }

        /// <summary>
        /// 数据点状态
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ds")]
        public DMonStatus DMonStatus { get; set; }
    }

}
