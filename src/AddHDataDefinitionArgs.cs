/*
 * Defines request shapes for history-data recording points and for combined items that tie one
 * register address to an optional data monitor entry. AddHDataDefinitionArgs describes a recorded
 * register. Next to its IsControl flag it has an extra bit register described by HDataControl.
 * AddOrUpdateCombinedItemArgs holds the register addressing once and nests the monitor settings in
 * CombinedDMonArgs. ToDmonV2Args merges the two into a DMonItemArgsV2, whose JsonProperty names
 * give the wire form.
 */
using System;
using System.Text;
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public class AddHDataDefinitionArgs
    {
        public string BoxNo { get; set; }
        /// <summary>
        /// Serialized as boxUid, while BoxNo keeps its own name.
        /// </summary>
        [JsonProperty("boxUid")]
        public Int64 BoxId { get; set; }
        public string Name { get; set; }
        public Int32 RecordingPeriod { get; set; }
        public Int32 ServiceId { get; set; }
        public Int32 Port { get; set; }
        public Int32 StationNo { get; set; }
        public Int32 DeviceId { get; set; }
        public Int32 RegId { get; set; }
        public DataWidth RegWidth { get; set; }
        public Int32 MainAddress { get; set; }
        public Int32 SubAddress { get; set; }
        public Int32 SubIndex { get; set; }
        public DataType DataType { get; set; }
        public string Desc { get; set; }
        public Int32 IntDigits { get; set; }
        public Int32 FracDigits { get; set; }
        public bool IsControl { get; set; }
        public HDataControl Control { get; set; }
        public AddHDataDefinitionArgs()
        {
        }
    }

    /// <summary>
    /// Addresses a second register with the same server, port, station, device, register, width and
    /// address fields as the recorded point; only its data type is fixed rather than settable.
    /// </summary>
    public class HDataControl
    {
        public Int32 ServiceId { get; set; }
        public Int32 Port { get; set; }
        public Int32 StationNo { get; set; }
        public Int32 DeviceId { get; set; }
        public Int32 RegId { get; set; }
        public DataWidth RegWidth { get; set; }
        public Int32 MainAddress { get; set; }
        public Int32 SubAddress { get; set; }
        public Int32 SubIndex { get; set; }
        /// <summary>
        /// Getter-only, so every instance reports Bit and deserialized input cannot change it;
        /// Newtonsoft still writes this value when serializing.
        /// </summary>
        public DataType DataType => DataType.Bit;
        public bool Statue { get; set; }
    }

    /// <summary>
    /// Describes one register (device alias, station, register ID and name, address triple) plus an
    /// optional data monitor configuration in Dmon.
    /// </summary>
    public class AddOrUpdateCombinedItemArgs
    {
        public string BoxNo { get; set; }

        public string Name { get; set; }

        public DataType DataType { get; set; }

        public string DevAlias { get; set; }

        public int Station { get; set; }

        public int RegId { get; set; }

        public string RegName { get; set; }

        public int Addr { get; set; }

        public int SubAddr { get; set; }

        public int AddrBlk { get; set; }

        public CombinedDMonArgs Dmon { get; set; }

        /// <summary>
        /// Returns null when no monitor settings are attached. Otherwise it builds a V2 monitor
        /// item. Group, digits, dead value, memo, privilege, traffic saving and ID come from Dmon;
        /// data type, name, register and address fields come from this object.
        /// </summary>
        public AddOrUpdateCombinedItemArgs.DMonItemArgsV2 ToDmonV2Args()
        {
            if (Dmon == null)
            {
                return null;
            }

            // Addr maps to MainAddress, SubAddr to SubAddress, AddrBlk to SubIndex and DevAlias to
            // PlcName. For example, Addr 100, SubAddr 0, AddrBlk 2 yields MainAddress 100,
            // SubAddress 0, SubIndex 2, serialized back as addr, subAddr and addrBlk. Unit,
            // BitStateLabel, Encoding, StringByteOrder, CharCount, IoWidth and TaskState are not
            // set and keep their defaults.
            return new AddOrUpdateCombinedItemArgs.DMonItemArgsV2
            {
                GroupId = Dmon.DmonGrpId,
                GroupName = Dmon.DmonGrpName,
                DataType = DataType,
                DeadValue = Dmon.DeadValue,
                Memo = Dmon.Memo,
                FractionalDigits = Dmon.FracDigits,
                IntegralDigits = Dmon.IntDigits,
                Id = Dmon.Id,
                MainAddress = Addr,
                SubAddress = SubAddr,
                SubIndex = AddrBlk,
                Name = Name,
                PlcName = DevAlias,
                RegId = RegId,
                RegName = RegName,
                StationNo = Station,
                Privilege = Dmon.Privilege,
                TrafficSaving = Dmon.TrafficSaving
            };
        }

        /// <summary>
        /// Monitor-specific settings kept apart from the register fields so ToDmonV2Args can merge
        /// them; both DmonGrpId and DmonGrpName are carried into the output.
        /// </summary>
        public class CombinedDMonArgs
        {
            public string DmonGrpName { get; set; }

            public long DmonGrpId { get; set; }

            public PrivilegeType Privilege { get; set; }

            /// <summary>
            ///     流量节省
            /// </summary>
            public bool TrafficSaving { get; set; }

            /// <summary>
            /// Single precision, copied unchanged into DMonItemArgsV2.DeadValue, which is also a
            /// float.
            /// </summary>
            public float DeadValue { get; set; }

            public int IntDigits { get; set; }

            public int FracDigits { get; set; }

            public string Memo { get; set; }

            public long Id { get; set; }
        }

        /// <summary>
        /// Wire form of a data monitor item. Several properties use JsonProperty names that differ
        /// from their C# names, such as IntegralDigits as intDigits and PlcName as devAlias.
        /// Properties without the attribute, such as Id, Name, Unit and DeadValue, use their C#
        /// names.
        /// </summary>
        public class DMonItemArgsV2
        {
            /// <summary>
            ///     数据监控组ID。
            /// </summary>
            [JsonProperty("dmonGrpId")]
            public Int64 GroupId { get; set; }

            [JsonProperty("dmonGrpName")]
            public String GroupName { get; set; }

            /// <summary>
            ///     ID。
            /// </summary>
            public Int64 Id { get; set; }

            /// <summary>
            ///     名称。
            /// </summary>
            public String Name { get; set; }

            /// <summary>
            ///     整数位数。
            /// </summary>
            [JsonProperty("intDigits")]
            public Int32 IntegralDigits { get; set; }

            /// <summary>
            ///     小数位数。
            /// </summary>
            [JsonProperty("fracDigits")]
            public Int32 FractionalDigits { get; set; }

            /// <summary>
            ///     单位。
            /// </summary>
            public String Unit { get; set; }

            /// <summary>
            ///     权限类型。
            /// </summary>
            [JsonProperty("privilege")]
            public PrivilegeType Privilege { get; set; }

            /// <summary>
            ///     流量节省。
            /// </summary>
            [JsonProperty("trafficSaving")]
            public Boolean TrafficSaving { get; set; }

            /// <summary>
            ///     超出死区的百分比（0 - 1)。
            /// </summary>
            public Single DeadValue { get; set; }

            /// <summary>
            /// 比特状态标签。
            /// </summary>
            [JsonProperty("label")]
            public BitStateLabel BitStateLabel { get; set; }

            /// <summary>
            ///     说明。
            /// </summary>
            [JsonProperty("memo")]
            public String Memo { get; set; }

            /// <summary>
            ///     编码。
            /// </summary>
            public EncodeType Encoding { get; set; }

            /// <summary>
            ///     字节顺序。
            /// </summary>
            public StringByteOrder StringByteOrder { get; set; }

            /// <summary>
            ///     字符数。
            /// </summary>
            public Int32 CharCount { get; set; }

            /// <summary>
            ///     终端站的单元编址是否已变更。
            /// </summary>
            [JsonIgnore]
            [JsonProperty("deviceChanged")]
            public Boolean IsDeviceChanged { get; set; }

            /// <summary>
            ///     任务状态。
            /// </summary>
            [JsonProperty("tstate")]
            public Int32 TaskState { get; set; }

            /// <summary>
            /// Filled from DevAlias by ToDmonV2Args.
            /// </summary>
            [JsonProperty("devAlias")]
            public String PlcName { get; set; }

            [JsonProperty("station")]
            public Int32 StationNo { get; set; }

            /// <summary>
            ///     数据类型。
            /// </summary>
            public DataType DataType { get; set; }

            /// <summary>
            ///     寄存器ID。
            /// </summary>
            public Int32 RegId { get; set; }

            /// <summary>
            ///     宽度。
            /// </summary>
            public DataWidth IoWidth { get; set; }

            [JsonProperty("regName")]
            public String RegName { get; set; }

            [JsonProperty("addr")]
            public Int32 MainAddress { get; set; }

            [JsonProperty("subAddr")]
            public Int32 SubAddress { get; set; }

            [JsonProperty("addrBlk")]
            public Int32 SubIndex { get; set; }
        }
    }
}
