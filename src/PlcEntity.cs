/*
 * Groups PLC driver descriptions by link type: serial ones as ComPortPlc and Ethernet ones as
 * EthernetPlc. Both extend BasePlcParameter, which holds identity, station numbers, timing, packet
 * limits, retry and byte order fields.
 */
namespace FBoxClientDriver.Contract
{
    using System.Collections.Generic;

    public class PlcEntity
    {
        /// <summary>
        /// Both lists start empty, so callers can add to them without a null check.
        /// </summary>
        public PlcEntity()
        {
            this.ComPortPlcs = new List<ComPortPlc>();
            this.EthernetPlcs = new List<EthernetPlc>();
        }

        public IList<ComPortPlc> ComPortPlcs { get; set; }

        public IList<EthernetPlc> EthernetPlcs { get; set; }
    }

    public class ComPortPlc : BasePlcParameter
    {
        public int BaudRate { get; set; }

        public int DataBits { get; set; }

        public ParityType Parity { get; set; }

        public int StopBits { get; set; }

        /// <summary>
        /// The type is WorkModel here, whereas SerialPortSettingsV1 uses WorkingMode.
        /// </summary>
        public WorkModel WorkingModel { get; set; }
    }

    public class EthernetPlc : BasePlcParameter
    {
        public string IP { get; set; }

        public int Port { get; set; }
    }

    public class BasePlcParameter
    {
        public bool IsBroadStationNo { get; set; }

        public int Id { get; set; }

        public PlcType PlcType { get; set; }

        public int BroadcastNo { get; set; }

        public int DefaultStationNo { get; set; }

        public int MaxStationNo { get; set; }

        public int MinStationNo { get; set; }

        public string Name { get; set; }

        public string Mfr { get; set; }

        /// <summary>
        /// This list has no initializer and stays null until set, unlike the same list in
        /// PlcDevice.
        /// </summary>
        public IList<string> SupportedPlcs { get; set; }

        public string DriverFileMd5 { get; set; }

        public int AssembleIntervalBitReg { get; set; }

        public int AssembleIntervalWordReg { get; set; }

        public int MaxPacketsBitReg { get; set; }

        public int MaxPacketsWordReg { get; set; }

        public int PlcResponseTimeout { get; set; }

        public int ProtocolInterval { get; set; }

        public int ProtocolTimeout1 { get; set; }

        public int ProtocolTimeout2 { get; set; }

        /// <summary>
        /// Defaults to 10 as in PlcAdvancedSettings; the other int fields default to 0.
        /// </summary>
        public int RetryCount { get; set; } = 10;

        public Int16Order Int16Order { get; set; }

        public RetryType RetryType { get; set; }

        public int AlarmInfDispTms { get; set; }

        /// <summary>
        /// One type, Int32OrFloatOrder, serves both the 32-bit integer order and the float order.
        /// </summary>
        public Int32OrFloatOrder Int32Order { get; set; }

        public Int32OrFloatOrder FloatOrder { get; set; }
    }
}
