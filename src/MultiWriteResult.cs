/*
 * Types for the outcome of writing several monitored values at once. MultiWriteResult groups
 * per-item MultiItemDetail entries under a request id and a box number.
 * MultiWriteDmonValueResultDto maps one write status record from short JSON keys such as ws, dt
 * and v.
 */
using Newtonsoft.Json;

using System;
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Has no parameterless constructor, so every detail is built with all five values at once.
    /// </summary>
    public class MultiItemDetail
    {
        public MultiItemDetail(long dmonId, string groupName, string name, MultiResultFlag flag, string errorMsg)
        {
            DmonId = dmonId;
            GroupName = groupName;
            Name = name;
            Flag = flag;
            ErrorMsg = errorMsg;
        }

        public long DmonId { get; set; }
        public string GroupName { get; set; }
        public string Name { get; set; }
        public MultiResultFlag Flag { get; set; }
        public string ErrorMsg { get; set; }
    }

    public class MultiWriteDmonValueResultDto
    {
        [JsonProperty("bid")]
        public long BoxId { get; set; }

        [JsonProperty("bn")]
        public string BoxNo { get; set; }

        [JsonProperty("dgn")]
        public string DmonGroupName { get; set; }

        [JsonProperty("dn")]
        public string DmonName { get; set; }

        [JsonProperty("duid")]
        public long DmonUid { get; set; }

        [JsonProperty("reqId")]
        public long RequestId { get; set; }

        [JsonProperty("ws")]
        public WriteStatus Status { get; set; }

        [JsonProperty("dt")]
        public DataType DataType { get; set; }

        [JsonProperty("v")]
        public string Value { get; set; }

        [JsonProperty("ds")]
        public DMonStatus DmonStatus { get; set; }

        [JsonProperty("t")]
        public long LastWriteTime { get; set; }

        /// <summary>
        /// Time has no JSON attribute, unlike LastWriteTime, which is read from the key t as a
        /// long.
        /// </summary>
        public DateTime Time { get; set; }
    }

    public class MultiWriteResult
    {
        /// <summary>
        /// Details starts as an empty list, so callers can add entries without a null check.
        /// </summary>
        public MultiWriteResult()
        {
            Details = new List<MultiItemDetail>();
        }

        /// <summary>
        /// RequestId is an int here, while the DTO's RequestId is a long.
        /// </summary>
        [JsonProperty("requestId")]
        public int RequestId { get; set; }

        [JsonProperty("boxNo")]
        public string BoxNo { get; set; }

        [JsonProperty("details")]
        public IList<MultiItemDetail> Details { get; set; }
    }
}
