/*
 * Data carriers for one PLC device and its advanced communication settings. PlcDeviceDtoV2 holds
 * identity, serial line parameters, network address, station numbers and a password, with the
 * advanced settings nested under the JSON key advanced; its other members use their property
 * names. PlcAdvancedSettings groups timeouts, packet sizes, intervals, retry behaviour, byte
 * orders and connection fields.
 */
namespace FBoxClientDriver.Contract
{
    using Newtonsoft.Json;
    public class PlcDeviceDtoV2
    {
        public PlcDeviceDtoV2()
        {
        }

        public PlcDeviceDtoV2(int plcId, string plcName, string alias, ServerType type, PlcAdvancedSettings plcAdvancedSettings, int portNo, PlcDongFlag plcDongleFlag, DeviceInterfaceTypes @interface, int baudRate, int dataBits, int stopBits, ParityType parityType, PlcClass @class, string ip, int port, bool enableBroadcast, int broadcastStationNo, int defaultStationNo, int slaveNo, string password)
        {
            this.PlcId = plcId;
            this.PlcName = plcName;
            this.Alias = alias;
            this.Type = type;
            this.PlcAdvancedSettings = plcAdvancedSettings;
            this.PortNo = portNo;
            this.PlcDongleFlag = plcDongleFlag;
            this.Interface = @interface;
            this.BaudRate = baudRate;
            this.DataBits = dataBits;
            this.StopBits = stopBits;
            this.ParityType = parityType;
            this.Class = @class;
            this.Ip = ip;
            this.Port = port;
            this.EnableBroadcast = enableBroadcast;
            this.BroadcastStationNo = broadcastStationNo;
            this.DefaultStationNo = defaultStationNo;
            this.SlaveNo = slaveNo;
            this.Password = password;
        }

        public int PlcId { get; set; }

        public string PlcName { get; set; }

        public string Alias { get; set; }

        public ServerType Type { get; set; }

        public bool SupportTag { get; set; }

        [JsonProperty("advanced")] public PlcAdvancedSettings PlcAdvancedSettings { get; set; }

        public int PortNo { get; set; }

        public PlcDongFlag PlcDongleFlag { get; set; }

        public DeviceInterfaceTypes Interface { get; set; }

        public int BaudRate { get; set; }

        public int DataBits { get; set; }

        public int StopBits { get; set; }

        public ParityType ParityType { get; set; }

        public PlcClass Class { get; set; }

        public string Ip { get; set; }

        public int Port { get; set; }

        public bool EnableBroadcast { get; set; }

        public int BroadcastStationNo { get; set; }

        public int DefaultStationNo { get; set; }

        public int SlaveNo { get; set; }

        public string Password { get; set; }
    }

    public class PlcAdvancedSettings
    {
        public int PlcResponseTimeout { get; set; }

        public int ProtocolTimeout1 { get; set; }

        public int ProtocolTimeout2 { get; set; }

        public int MaxPacketsWordReg { get; set; }

        public int MaxPacketsBitReg { get; set; }

        public int AssembleIntervalWordReg { get; set; }

        public int AssembleIntervalBitReg { get; set; }

        public int ProtocolInterval { get; set; }

        /// <summary>
        /// Defaults to 10, so a new instance, or JSON without this key, keeps 10 rather than 0.
        /// </summary>
        public int RetryCount { get; set; } = 10;

        public U16ByteOrders ByteOrder16 { get; set; }
        public U32ByteOrders ByteOrder32 { get; set; }
        /// <summary>
        /// Float values reuse the 32-bit order type.
        /// </summary>
        public U32ByteOrders ByteOrderFloat { get; set; }

        public RetryType RetryType { get; set; }

        public int AlarmInfDispTms { get; set; }

        /// <summary>
        /// Another name for AlarmInfDispTms: both properties read and write the same value. Both
        /// are public, so Newtonsoft writes the value twice, and when reading, whichever key comes
        /// last in the JSON wins. For example, AlarmInfDispTms 5 followed by ErrMsgDispTime 8
        /// leaves both at 8.
        /// </summary>
        public int ErrMsgDispTime
        {
            get => AlarmInfDispTms;
            set => AlarmInfDispTms = value;
        }

        public ConnectionType ConnectionType { get; set; }

        public int CpuBase { get; set; }

        public int CpuSlot { get; set; }

        public int Ltsap { get; set; }

        public int Rtsap { get; set; }
    }
}
