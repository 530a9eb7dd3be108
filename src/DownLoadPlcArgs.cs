using System;
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Event data for a PLC download to a box, with devices keyed by serial port.
    /// </summary>
    public class DownLoadPlcArgs : EventArgs
    {

        /// <summary>
        /// 盒子PLC信息
        /// </summary>
        public DownLoadPlcArgs()
        {

        }

        /// <summary>
        /// 盒子plc参数
        /// </summary>
        /// <param name="boxNo">盒子编号</param>
        /// <param name="comPortPlcs">盒子串口信息</param>
        /// <param name="ethernetPlcs">盒子以太网设备信息</param>
        public DownLoadPlcArgs(string boxNo, IDictionary<int, ComPortPlc> comPortPlcs, IList<EthernetPlc> ethernetPlcs)
        {
            BoxNo = boxNo;
            ComPortPlcs = comPortPlcs;
            EthernetPlcs = ethernetPlcs;
        }

        /// <summary>
        /// 盒子编号
        /// </summary>
        public string BoxNo { get; set; }

        /// <summary>
        /// 串口信息
        /// </summary>
        public IDictionary<int, ComPortPlc> ComPortPlcs { get; set; }

        /// <summary>
        /// 以太网设备信息
        /// </summary>
        public IList<EthernetPlc> EthernetPlcs { get; set; }

    }
}
