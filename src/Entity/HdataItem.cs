/*
 * History record definitions and history data shapes exchanged as JSON. HdataItem describes one
 * definition: its recording period, sampling mode, channel list and optional control and trigger
 * settings, with several properties mapped to short or lowercase JSON keys. HdataChannel extends
 * HdataChannelDto with tag and address details for each channel. ByChannelHistoryData groups
 * returned samples by channel, each channel holding a list of Hdata timestamp-value pairs.
 */
using FBoxClientDriver.Contract.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;


namespace FBoxClientDriver.Contract.Entity
{
    public class HdataItem
    {

        /// <summary>
        /// 历史资料定义的Uid
        /// Client端新增不需要指定，Client端修改应当指定为1
        /// </summary>
        public long Uid { get; set; }

        /// <summary>
         ///历史资料定义名称
        /// </summary> 
        public string Name { get; set; }

        /// <summary>
        /// 记录(保存)周期
        /// </summary>
        /// 
        [JsonProperty("period")]
        public int RecordingPeriod { get; set; }

        /// <summary>
        /// 对应整机的FBoxid
        /// Client端新增不需要指定，Client端修改应当指定为1
        /// clientPc设置1
        /// </summary>
        public long BoxId { get; set; }

        /// <summary>
        /// 历史资料内行模式的通道数据
        /// 表现为历史资料定义的抽象通道集合
        /// </summary>
        public IList<HdataChannel> Channels { get; set; }

        /// <summary>
        /// 表明该历史资料定义是否有控制命令
        /// </summary> 
        [JsonProperty("hasCtrl")]
        public bool IsControl { get; set; }

        /// <summary>
        /// 控制相关参数
        /// </summary> 
        [JsonProperty("ctrl")]
        public HDataControlOptionsV2 ControlOptions { get; set; }

        /// <summary>
        /// 用于标识记录历史数据方式。采样方式有2种
        /// 1)Cycle：根据固定周期时间T进行采样，比如T=5s，就是每隔5秒采样1次数据。
        /// 2)Trigger：按照设置的条件进行采样，采样条件可以是地址，或者固定的时间再加上地址，采样结果与采样条件如下表：
        /// </summary>
        [JsonProperty("sampleType")]
        public HistorySampleType SampleType { get; set; }

        /// <summary>
        ///  Temp Members For History Data Transform Select From Mt To Fds
        /// </summary>
        [JsonProperty("triggerSampleCondition")]
        public HdataTriggerSampleConditionDto ConditionDto { get; set; }


        [JsonProperty("hasError")]
        public bool HasError{ get; set; }

        /// <summary>
        /// The key is all lowercase controldevicechanged, unlike hasError above; the next flag
        /// follows the same lowercase pattern.
        /// </summary>
        [JsonProperty("controldevicechanged")]
        public bool ControlDeviceChanged { get; set; }

        [JsonProperty("conditiondevicechanged")]
        public bool TriggerConditionDeviceChanged { get; set; }
    }


    /// <summary>
    /// Adds per-channel identity, sub-address and sub-index flags, tag name, device tag mapping and
    /// address tag to the HdataChannelDto fields.
    /// </summary>
    public class HdataChannel : HdataChannelDto
    {
        public long Uid { get; set; }
        public bool HasSubAddress { get; set; }
        public bool HasSubIndex { get; set; }
        [JsonProperty("tagName")]
        public string TagName { get; set; }
        [JsonProperty("deviceTag")]
        public DeviceTagMapper DeviceTagMapper { get; set; }

        [JsonProperty("addressTag")]
        public AddressTagDto AddressTag { get; set; }
    }

    /// <summary>
    /// Channel-oriented history result: each channel carries its own sample list, unlike
    /// ByRowHistoryData, where one timestamp covers a whole row.
    /// </summary>
    public class ByChannelHistoryData
    {
        public IList<HdataChannelData> Channels { get; set; }
    }

    public class HdataChannelData
    {
        public long Id { get; set; }

        public string Name { get; set; }
        public IList<Hdata> Data { get; set; }
    }

    public class Hdata
    {
        /// <summary>
        /// This is the only constructor, so Json.NET builds Hdata by matching the timestamp and
        /// value parameters to JSON property names.
        /// </summary>
        public Hdata(DateTime timestamp, object value)
        {
            Timestamp = timestamp;
            Value = value;
        }

        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Value is an untyped object; its runtime type depends on how the JSON was deserialized.
        /// </summary>
        public object Value { get; set; }
    }

    /// <summary>
    /// 名称与UID的映射关系实体类
    /// 主要用于动态请求双向替换历史资料默认控制地址的请求
    /// </summary>
    public class HdataNameConvertUidEntity
    {
        /// <summary>
        /// 历史项的UID
        /// </summary>
        public long Uid { get; set; }
        /// <summary>
        /// 替换历史项的通道UID集合
        /// </summary>
        public IList<long> ChannelsUids { get; set; }
    }
}
