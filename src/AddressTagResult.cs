/*
 * Deserialization target for one address tag. It repeats the creation fields under the same JSON
 * names as AddAddressTagDto and adds a Uid, a DeviceTagMapper object, two address text fields, two
 * change flags and a reference count.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public class AddressTagResult
    {
        /// <summary>
        /// Identifier of the tag; it has the same long type as the Uid values that
        /// UpdateAddressTagDto and RemoveAddressTagArgs carry.
        /// </summary>
        [JsonProperty("uid")]
        public long Uid { get; set; }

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
        /// The three address parts arrive as mainAddr, subAddr and subIndex and stay 0 when missing
        /// from the JSON.
        /// </summary>
        [JsonProperty("mainAddr")]
        public int MainAddress { get; set; }

        [JsonProperty("subAddr")]
        public int SubAddress { get; set; }

        [JsonProperty("subIndex")]
        public int SubIndex { get; set; }

        /// <summary>
        /// 采集设备使用的设备型号名称
        /// </summary>
        [JsonProperty("deviceTagName")]
        public string DeviceTagName { get; set; }

        /// <summary>
        /// 采集设备的型号对象
        /// </summary>
        [JsonProperty("deviceTagMapper")]
        public DeviceTagMapper DeviceTagMapper { get; set; }

        [JsonProperty("addrDesc")]
        public string AddressDescription { get; set; }

        [JsonProperty("addrHelper")]
        public string AddressHelper { get; set; }

        /// <summary>
        /// DeviceChanged and RegisterChanged are plain booleans, so each is false when its key is
        /// absent from the JSON.
        /// </summary>
        [JsonProperty("deviceChanged")]
        public bool DeviceChanged { get; set; }

        [JsonProperty("regChanged")]
        public bool RegisterChanged { get; set; }

        /// <summary>
        /// ReferenceCount is 0 when the JSON omits refCount.
        /// </summary>
        [JsonProperty("refCount")]
        public int ReferenceCount { get; set; }
    }
}
