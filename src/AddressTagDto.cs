/*
 * Carries one address tag: its uid, name, device alias, station, data type, register name and
 * address parts, the device tag it maps to, an address description and a display string. The full
 * constructor sets the properties from its arguments and then builds AddressHelper from three of
 * them. The parameterless constructor leaves everything at defaults, and Json.NET then reads
 * AddressHelper directly from addrHelper.
 */
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public class AddressTagDto
    {
        public AddressTagDto()
        {

        }
        public AddressTagDto(long uid, string name, string plcAlias, int stationNo, AddressTagDataType addressTagDataType, int regId, DataWidth registerWidth, string regName, int mainAddress, int subAddress, int subIndex, string deviceTagName, DeviceTagMapper deviceTagMapper, string addressDescription)
        {
            Uid = uid;
            Name = name;
            PlcAlias = plcAlias;
            StationNo = stationNo;
            AddressTagDataType = addressTagDataType;
            RegName = regName;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
            DeviceTagName = deviceTagName;
            DeviceTagMapper = deviceTagMapper;
            AddressDescription = addressDescription;
            // Built last so that Name, PlcAlias and AddressDescription are already set; for name
            // T1, alias PLC1 and description D100 it yields "T1 (PLC1 D100)". It is computed only
            // here, so later changes to those three properties do not update it. A null part
            // becomes empty text, giving "T1 ( D100)".
            AddressHelper = $"{Name} ({PlcAlias} {AddressDescription})";
        }

        [JsonProperty("uid")]
        public long Uid { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("devAlias")]
        public string PlcAlias { get; set; }

        [JsonProperty("stationNo")]
        public int StationNo { get; set; }

        [JsonProperty("addrTagDataType")]
        public AddressTagDataType AddressTagDataType { get; set; }

        [JsonProperty("regName")]
        public string RegName { get; set; }

        [JsonProperty("mainAddr")]
        public int MainAddress { get; set; }

        [JsonProperty("subAddr")]
        public int SubAddress { get; set; }

        [JsonProperty("subIndex")]
        public int SubIndex { get; set; }

        [JsonProperty("deviceTagName")]
        public string DeviceTagName { get; set; }

        [JsonProperty("deviceTagMapper")]
        public DeviceTagMapper DeviceTagMapper { get; set; }

        [JsonProperty("addrDesc")]
        public string AddressDescription { get; set; }

        [JsonProperty("addrHelper")]
        public string AddressHelper { get; set; }
    }
}
