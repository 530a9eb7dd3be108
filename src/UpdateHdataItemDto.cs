/*
 * Request shapes for editing history data items, parallel to the add shapes. UpdateHdataItemArgs
 * carries a box number and a list of UpdateHdataItemDto, each item carries its settings plus a
 * list of UpdateHdataChannelsDto, and both item and channel add a long Uid. Most constructors come
 * in pairs that differ only in taking a uid; without one, Uid stays 0. Channel constructors that
 * take an address tag name set UseAddressType.UseAddressTag, while the direct-address ones set no
 * addressing mode. Item fields other than Uid and HdataChannels come from HdataItemDto, and
 * channel fields other than the three declared here come from HdataChannelDto.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class UpdateHdataItemArgs
    {
        /// <summary>
        /// Unlike AddHdataItemArgs, no list is created here, so HdataItems is null until assigned.
        /// </summary>
        public UpdateHdataItemArgs()
        { }

        /// <summary>
        /// Stores the given list directly; it does not chain to the parameterless constructor.
        /// </summary>
        public UpdateHdataItemArgs(string boxNo, IList<UpdateHdataItemDto> hdataItems)
        {
            BoxNo = boxNo;
            HdataItems = hdataItems;
        }

        public string BoxNo { get; set; }
        public IList<UpdateHdataItemDto> HdataItems { get; set; }
    }

    public class UpdateHdataItemDto : HdataItemDto
    {
        /// <summary>
        /// Starts HdataChannels as an empty list; every other constructor chains here before
        /// replacing it.
        /// </summary>
        public UpdateHdataItemDto()
        {
            HdataChannels = new List<UpdateHdataChannelsDto>();
        }

        /// <summary>
        /// Name-based form without a uid, so Uid stays 0.
        /// </summary>
        public UpdateHdataItemDto(string name, int recordingPeriod, bool isControl, HDataControlOptionsV2 controlOptions, IList<UpdateHdataChannelsDto> hdataChannels) : this()
        {
            Name = name;
            RecordingPeriod = recordingPeriod;
            IsControl = isControl;
            ControlOptions = controlOptions;
            HdataChannels = hdataChannels;
        }

        /// <summary>
        /// Same fields as the name-based form, plus the Uid of the item.
        /// </summary>
        public UpdateHdataItemDto(long uid, string name, int recordingPeriod, bool isControl, HDataControlOptionsV2 controlOptions, IList<UpdateHdataChannelsDto> hdataChannels) : this()
        {
            Uid = uid;
            Name = name;
            RecordingPeriod = recordingPeriod;
            IsControl = isControl;
            ControlOptions = controlOptions;
            HdataChannels = hdataChannels;
        }

        /// <summary>
        /// Trigger-sampling form keyed by Uid: Name is not set and stays null, while the sample
        /// type and trigger condition are stored as given.
        /// </summary>
        public UpdateHdataItemDto(long uid, HistorySampleType sampleType, int recordingPeriod, bool isControl, HDataControlOptionsV2 controlOptions, HdataTriggerSampleConditionDto sampleConditionDto, IList<UpdateHdataChannelsDto> hdataChannels) : this()
        {
            Uid = uid;
            HistorySampleType = sampleType;
            RecordingPeriod = recordingPeriod;
            IsControl = isControl;
            ControlOptions = controlOptions;
            TriggerSampleCondition = sampleConditionDto;
            HdataChannels = hdataChannels;
        }

        /// <summary>
        /// Trigger-sampling form keyed by Name, with Uid left at 0.
        /// </summary>
        public UpdateHdataItemDto(string name, HistorySampleType sampleType, int recordingPeriod, bool isControl, HDataControlOptionsV2 controlOptions, HdataTriggerSampleConditionDto sampleConditionDto, IList<UpdateHdataChannelsDto> hdataChannels) : this()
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
        /// Uid carries no JsonProperty attribute, so its wire name comes from the serializer
        /// settings; it stays 0 when no constructor or initializer sets it.
        /// </summary>
        public long Uid { get; set; }

        /// <summary>
        /// 添加历史数据通道 
        /// </summary>
        [JsonProperty("channels")]
        public IList<UpdateHdataChannelsDto> HdataChannels { get; set; }

    }
    public class UpdateHdataChannelsDto : HdataChannelDto
    {
        /// <summary>
        /// Channel Uid; it stays 0 in every constructor that takes no uid parameter.
        /// </summary>
        public long Uid { get; set; }

        /// <summary>
        /// Parameterless: UseAddressType keeps its enum default and AddressTagName stays null.
        /// </summary>
        public UpdateHdataChannelsDto()
        { }

        /// <summary>
        /// Direct-address form by register ID and I/O width, without a uid; unlike the matching
        /// AddHdataChannelsDto constructor it does not set UseAddressType, which keeps its enum
        /// default.
        /// </summary>
        public UpdateHdataChannelsDto(string channelName, string unit, string description, int integraldigits, int fractionalDigits, string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth, int mainAddress, int subAddress, int subIndex)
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
        }

        /// <summary>
        /// Same as the register-ID form, with the channel Uid set.
        /// </summary>
        public UpdateHdataChannelsDto(long uid, string channelName, string unit, string description, int integraldigits, int fractionalDigits, string devAlias, int stationNo, DataType dataType, int regId, DataWidth ioWidth, int mainAddress, int subAddress, int subIndex)
        {
            Uid = uid;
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
        }

        /// <summary>
        /// Direct-address form by register name; RegId, IoWidth and IntegralDigits keep their
        /// defaults and UseAddressType is not set.
        /// </summary>
        public UpdateHdataChannelsDto(string channelName, string unit, string description, int fractionalDigits, string devAlias, int stationNo, DataType dataType, string regName, int mainAddress, int subAddress, int subIndex)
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
        }

        /// <summary>
        /// Register-name form with the channel Uid set.
        /// </summary>
        public UpdateHdataChannelsDto(long uid, string channelName, string unit, string description, int fractionalDigits, string devAlias, int stationNo, DataType dataType, string regName, int mainAddress, int subAddress, int subIndex)
        {
            Uid = uid;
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
        }

        /// <summary>
        /// Address-tag form: sets UseAddressType.UseAddressTag and AddressTagName, and leaves every
        /// device and address field at its default.
        /// </summary>
        public UpdateHdataChannelsDto(string channelName, string unit, string description, int integraldigits, int fractionalDigits, string addressTagName)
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
        /// Address-tag form with the channel Uid set.
        /// </summary>
        public UpdateHdataChannelsDto(long uid, string channelName, string unit, string description, int integraldigits, int fractionalDigits, string addressTagName)
        {
            Uid = uid;
            ChannelName = channelName;
            Unit = unit;
            Description = description;
            IntegralDigits = integraldigits;
            FractionalDigits = fractionalDigits;
            AddressTagName = addressTagName;
            UseAddressType = UseAddressType.UseAddressTag;
        }

        /// <summary>
        /// Address-tag form without IntegralDigits, which stays 0.
        /// </summary>
        public UpdateHdataChannelsDto(string channelName, string unit, string description, int fractionalDigits, string addressTagName)
        {
            ChannelName = channelName;
            Unit = unit;
            Description = description;
            FractionalDigits = fractionalDigits;
            AddressTagName = addressTagName;
            UseAddressType = UseAddressType.UseAddressTag;
        }

        /// <summary>
        /// Short address-tag form with the channel Uid set.
        /// </summary>
        public UpdateHdataChannelsDto(long uid, string channelName, string unit, string description, int fractionalDigits, string addressTagName)
        {
            Uid = uid;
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
