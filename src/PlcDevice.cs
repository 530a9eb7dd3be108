/*
 * Describes a PLC device as exchanged in JSON: identity and station range, connection type, mini
 * driver files, serial and Ethernet parameters, byte orders, supported PLC names and register
 * definitions. The settings objects, SupportedPlcs and Registers start non-null through
 * initializers, while MiniDrivers has no initializer and can be null. SerialPortSettingsV1 and
 * EthernetSettingsV1 repeat the same timing and packet fields; the serial one adds line settings,
 * a working mode and list reading.
 */
namespace FBoxClientDriver.Contract
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    public class PlcDevice
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public int DefaultStationNo { get; set; }

        public int MinStationNo { get; set; }

        public int MaxStationNo { get; set; }

        public DeviceClass Class { get; set; }

        public int BroadcastNo { get; set; }

        [JsonProperty("mfr")]
        public string Manufacturer { get; set; }

        [JsonProperty("connType")]
        public DeviceConnectionType DeviceConnectionType { get; set; }

        public IList<MiniDeviceDriverInfo> MiniDrivers { get; set; }

        /// <summary>
        /// The initializer gives an empty object, so a new instance, or JSON that lacks this key,
        /// does not leave it null.
        /// </summary>
        [JsonProperty("comPortParams")]
        public SerialPortSettingsV1 SerialPortSettings { get; set; } = new SerialPortSettingsV1();

        [JsonProperty("ethParams")]
        public EthernetSettingsV1 EthernetSettings { get; set; } = new EthernetSettingsV1();

        [JsonProperty("byteOrders")]
        public ByteOrderSettings ByteOrderSettings { get; set; } = new ByteOrderSettings();

        public IList<string> SupportedPlcs { get; set; } = new List<string>();

        /// <summary>
        /// Starts as an empty list; each RegisterInfo gives one register's address ranges, radixes
        /// and widths.
        /// </summary>
        [JsonProperty("regs")]
        public IList<RegisterInfo> Registers { get; set; } = new List<RegisterInfo>();
    }

    public class MiniDeviceDriverInfo
    {
        public int PortNo { get; set; }

        /// <summary>
        /// A byte array, which Newtonsoft writes as a base64 string; BasePlcParameter holds its
        /// driver MD5 as a string instead.
        /// </summary>
        public byte[] FileMd5 { get; set; }

        public int Version { get; set; }

        public int CheckSum { get; set; }

        public int FileSize { get; set; }
    }

    public class SerialPortSettingsV1
    {
        public int BaudRate { get; set; }

        public int DataBits { get; set; }

        public int StopBits { get; set; }

        public ParityType Parity { get; set; }

        public WorkingMode WorkingMode { get; set; }

        public int PlcResponseTimeout { get; set; }

        public int ProtocolTimeout1 { get; set; }

        public int ProtocolTimeout2 { get; set; }

        public int MaxPacketsWordReg { get; set; }

        public int MaxPacketsBitReg { get; set; }

        public int AssembleIntervalWordReg { get; set; }

        public int AssembleIntervalBitReg { get; set; }

        public bool ListRead { get; set; }

        public int MaxList { get; set; }

        public int ProtocolInterval { get; set; }
    }

    public class EthernetSettingsV1
    {
        public string IP { get; set; }

        public int Port { get; set; }

        public int PlcResponseTimeout { get; set; }

        public int ProtocolTimeout1 { get; set; }

        public int ProtocolTimeout2 { get; set; }

        public int MaxPacketsWordReg { get; set; }

        public int MaxPacketsBitReg { get; set; }

        public int AssembleIntervalWordReg { get; set; }

        public int AssembleIntervalBitReg { get; set; }

        public int ProtocolInterval { get; set; }
    }

    public class ByteOrderSettings
    {
        [JsonProperty("u16")]
        public U16ByteOrders U16ByteOrder { get; set; }

        [JsonProperty("u32")]
        public U32ByteOrders U32ByteOrder { get; set; }

        /// <summary>
        /// The float order reuses the U32ByteOrders type and is sent under the key float.
        /// </summary>
        [JsonProperty("float")]
        public U32ByteOrders FloatByteOrder { get; set; }
    }
}
