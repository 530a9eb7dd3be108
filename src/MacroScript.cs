/*
 * Data carriers for a macro script and its variables. A script holds its source text, its state, a
 * list of variables and a list of execute plans. Each variable describes a device register by
 * server, port, device, station, register and address fields, and also carries a device tag and an
 * address tag. Every member has an explicit JSON key.
 */
namespace FBoxClientDriver.Contract
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    public class MacroScript
    {
        [JsonProperty("uid")]
        public long Uid { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("desc")]
        public string Description { get; set; }

        /// <summary>
        /// Neither list has an initializer, so both stay null when the JSON omits them.
        /// </summary>
        [JsonProperty("variables")]
        public IList<MacroVariable> MacroVariables { get; set; }

        /// <summary>
        /// The property is spelled MarcoExecutePlans but is sent as executePlans.
        /// </summary>
        [JsonProperty("executePlans")]
        public IList<MacroExecutePlanDto> MarcoExecutePlans { get; set; }

        [JsonProperty("script")]
        public string Script { get; set; }

        [JsonProperty("state")]
        public MacroScriptState State { get; set; }
    }

    public class MacroVariable
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("serverId")]
        public int ServerId { get; set; }

        [JsonProperty("portNo")]
        public int PortNo { get; set; }

        [JsonProperty("deviceId")]
        public int DeviceId { get; set; }

        /// <summary>
        /// MainAddressWidth and DataWidth, which is sent as ioWidth, are separate DataWidth values,
        /// matching the MainAddressWidth and IoWidth pair in RegisterInfo.
        /// </summary>
        [JsonProperty("mainAddrWidth")]
        public DataWidth MainAddressWidth { get; set; }

        [JsonProperty("subAddrLen")]
        public int SubAddressLength { get; set; }

        [JsonProperty("deviceAlias")]
        public string DeviceAlias { get; set; }

        [JsonProperty("stationNo")]
        public int StationNo { get; set; }

        [JsonProperty("dataType")]
        public DataType DataType { get; set; }

        [JsonProperty("regId")]
        public int RegId { get; set; }

        [JsonProperty("ioWidth")]
        public DataWidth DataWidth { get; set; }

        [JsonProperty("regName")]
        public string RegName { get; set; }

        [JsonProperty("mainAddr")]
        public int MainAddress { get; set; }

        [JsonProperty("subAddr")]
        public int SubAddress { get; set; }

        /// <summary>
        /// SubIndex is sent as indexAddr, not under its own name.
        /// </summary>
        [JsonProperty("indexAddr")]
        public int SubIndex { get; set; }

        [JsonProperty("addressInfo")]
        public string AddressInfo { get; set; }

        [JsonProperty("deviceChanged")]
        public bool IsDeviceChanged { get; set; }

        [JsonProperty("deviceTagName")]
        public string DeviceTagName { get; set; }

        [JsonProperty("deviceTag")]
        public DeviceTagMapper DeviceTagMapper { get; set; }

        /// <summary>
        /// AddressTagName and the AddressTagDto object, which is sent as addressTag, are kept as
        /// separate members.
        /// </summary>
        [JsonProperty("useAddrType")]
        public UseAddressType UseAddressType { get; set; }

        [JsonProperty("addrTagName")]
        public string AddressTagName { get; set; }

        [JsonProperty("addressTag")]
        public AddressTagDto AddressTagDto { get; set; }
    }
}
