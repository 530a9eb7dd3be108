/*
 * Two serializable request shapes for creating address tags on one box. AddAddressTagArgs pairs a
 * box number with a list of AddAddressTagDto entries. Each entry names a tag and locates it by PLC
 * alias, station number, register name and a three-part address. The JsonProperty attributes fix
 * the wire names, for example PlcAlias travels as "devAlias" and MainAddress as "mainAddr", so a
 * C# property can be renamed without changing the payload, but editing an attribute string changes
 * it.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class AddAddressTagArgs
    {
        /// <summary>
        /// Lets the serializer and object initializers build an instance; BoxNo and AddressTags
        /// stay null until assigned.
        /// </summary>
        public AddAddressTagArgs()
        { }

        /// <summary>
        /// The list is stored by reference, not copied, so later changes to the caller's list show
        /// up in this object.
        /// </summary>
        public AddAddressTagArgs(string no, IList<AddAddressTagDto> addressTags)
        {
            BoxNo = no;
            AddressTags = addressTags;
        }

        /// <summary>
        /// BoxNo and AddressTags carry no JsonProperty attribute, so their wire names come from the
        /// serializer settings rather than from an attribute.
        /// </summary>
        public string BoxNo { get; set; }

        public IList<AddAddressTagDto> AddressTags { get; set; }
    }

    public class AddAddressTagDto
    {
        public AddAddressTagDto()
        { }

        /// <summary>
        /// Sets every property in one call; nothing is checked or validated here.
        /// </summary>
        public AddAddressTagDto(string name, string plcAlias, int stationNo, AddressTagDataType addressTagDataType, string regName, int mainAddress, int subAddress, int subIndex, string deviceTagName)
        {
            Name = name;
            PlcAlias = plcAlias;
            StationNo = stationNo;
            AddressTagDataType = addressTagDataType;
            RegName = regName;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
            DeviceTagName = deviceTagName;
        }

        /// <summary>
        /// 集合地址卡名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// 必须存在的PLC的别名（移网表内唯一）。
        /// </summary>
        [JsonProperty("devAlias")]
        public string PlcAlias { get; set; }

        /// <summary>
        /// 采集设备的站号(通讯方式相同的PLC，其站号不能重复)。
        /// </summary>
        [JsonProperty("stationNo")]
        public int StationNo { get; set; }

        /// <summary>
        /// 集合地址卡数据类型
        /// </summary>
        [JsonProperty("addrTagDataType")]
        public AddressTagDataType AddressTagDataType { get; set; }

        /// <summary>
        /// 读写数据的寄存区名称
        /// </summary>
        [JsonProperty("regName")]
        public string RegName { get; set; }

        /// <summary>
        /// The three address parts go out as mainAddr, subAddr and subIndex; any part left unset
        /// stays 0.
        /// </summary>
        [JsonProperty("mainAddr")]
        public int MainAddress { get; set; }

        [JsonProperty("subAddr")]
        public int SubAddress { get; set; }

        [JsonProperty("subIndex")]
        public int SubIndex { get; set; }

        /// <summary>
        /// 集合地址卡使用的设备型号名称
        /// </summary>
        [JsonProperty("deviceTagName")]
        public string DeviceTagName { get; set; }
    }
}
