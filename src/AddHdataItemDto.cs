/*
 * Request shapes for creating history data items. AddHdataItemArgs holds a box number and a list
 * of AddHdataItemDto, each item holds its recording settings plus a list of AddHdataChannelsDto,
 * and each channel either points straight at a PLC address or refers to an address tag by name.
 * The channel constructors pick between those two modes by setting UseAddressType, so the
 * constructor chosen decides which group of fields the channel uses. Item fields such as Name and
 * RecordingPeriod are inherited from HdataItemDto, and channel fields such as ChannelName from
 * HdataChannelDto.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class AddHdataItemArgs
    {
        /// <summary>
        /// Starts HdataItems as an empty list so an instance built with an initializer can be
        /// appended to directly.
        /// </summary>
        public AddHdataItemArgs()
        {
            HdataItems = new List<AddHdataItemDto>();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the empty list is created and then
        /// replaced by the argument; passing null still leaves HdataItems null.
        /// </summary>
        public AddHdataItemArgs(string boxNo, IList<AddHdataItemDto> hdataItems) : this()
        {
            BoxNo = boxNo;
            HdataItems = hdataItems;
        }

        public string BoxNo { get; set; }
        public IList<AddHdataItemDto> HdataItems { get; set; }
    }

    public class AddHdataItemDto : HdataItemDto
    {
        /// <summary>
        /// HdataChannels starts as an empty list, and both other constructors chain here before
        /// overwriting it with their own argument.
        /// </summary>
        public AddHdataItemDto()
        {
            HdataChannels = new List<AddHdataChannelsDto>();
        }

        /// <summary>
        /// Fills only the periodic fields; HistorySampleType and TriggerSampleCondition keep their
        /// default values.
        /// </summary>
        public AddHdataItemDto(string name, int recordingPeriod, bool isControl, HDataControlOptionsV2 controlOptions, IList<AddHdataChannelsDto> hdataChannels) : this()
        {
            Name = name;
            RecordingPeriod = recordingPeriod;
            IsControl = isControl;
            ControlOptions = controlOptions;
            HdataChannels = hdataChannels;
        }

        /// <summary>
        /// Adds the sample type and trigger condition to the shorter form; the trigger condition is
        /// stored as given, whatever sample type is chosen.
        /// </summary>
        public AddHdataItemDto(string name, HistorySampleType sampleType, int recordingPeriod, bool isControl, HDataControlOptionsV2 controlOptions, HdataTriggerSampleConditionDto sampleConditionDto, IList<AddHdataChannelsDto> hdataChannels) : this()
        {
            Name = name;
            HistorySampleType = sampleType;
            RecordingPeriod = recordingPeriod;
            IsControl = isControl;
            ControlOptions = controlOptions;
            TriggerSampleCondition = sampleConditionDto;
            HdataChannels = hdataChannels;
        }

        /// <summary>
        /// 添加历史数据通道 
        /// </summary>
        [JsonProperty("channels")]
        public IList<AddHdataChannelsDto> HdataChannels { get; set; }

    }

    public class AddHdataChannelsDto : HdataChannelDto
    {
        /// <summary>
        /// Sets nothing, so a channel built this way keeps the enum's default addressing mode
        /// unless UseAddressType is assigned.
        /// </summary>
        public AddHdataChannelsDto()
        { }

        /// <summary>
        /// Direct-address form selected by register ID and I/O width; marks the channel
        /// UseAddressType.Noraml and leaves RegName and AddressTagName null.
        /// </summary>
        public AddHdataChannelsDto(string channelName, string unit, string description, int integraldigits, int fractionalDigits, string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth, int mainAddress, int subAddress, int subIndex)
        {
            ChannelName = channelName;
            Unit = unit;
            Description = description;
            IntegralDigits = integraldigits;
            FractionalDigits = fractionalDigits;
            DevAlias = devAlias;
            StationNo = stationNo;
            DataType = dataType;
            RegId = regId;
            IoWidth = ioWidth;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
            UseAddressType = UseAddressType.Noraml;
        }

        /// <summary>
        /// Direct-address form selected by register name instead; RegId and IoWidth keep their
        /// defaults and IntegralDigits is not set, so it stays 0.
        /// </summary>
        public AddHdataChannelsDto(string channelName, string unit, string description, int fractionalDigits, string devAlias, int stationNo, DataType dataType, string regName, int mainAddress, int subAddress, int subIndex)
        {
            ChannelName = channelName;
            Unit = unit;
            Description = description;
            FractionalDigits = fractionalDigits;
            DevAlias = devAlias;
            StationNo = stationNo;
            DataType = dataType;
            RegName = regName;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
            UseAddressType = UseAddressType.Noraml;
        }

        /// <summary>
        /// Address-tag form: the channel names a tag through AddressTagName and sets
        /// UseAddressType.UseAddressTag, leaving every device and address field at its default.
        /// </summary>
        public AddHdataChannelsDto(string channelName, string unit, string description, int integraldigits, int fractionalDigits, string addressTagName)
        {
            ChannelName = channelName;
            Unit = unit;
            Description = description;
            IntegralDigits = integraldigits;
            FractionalDigits = fractionalDigits;
            AddressTagName = addressTagName;
            UseAddressType = UseAddressType.UseAddressTag;
        }

        /// <summary>
        /// Same address-tag form without IntegralDigits, which therefore stays 0.
        /// </summary>
        public AddHdataChannelsDto(string channelName, string unit, string description, int fractionalDigits, string addressTagName)
        {
            ChannelName = channelName;
            Unit = unit;
            Description = description;
            FractionalDigits = fractionalDigits;
            AddressTagName = addressTagName;
            UseAddressType = UseAddressType.UseAddressTag;
        }

        /// <summary>
        /// 使用地址类型
        /// </summary>
        [JsonProperty("useAddrType")]
        public UseAddressType UseAddressType { get; set; }

        /// <summary>
        /// 使用地址卡名字
        /// </summary>
        [JsonProperty("addrTagName")]
        public string AddressTagName { get; set; }
    }
}
