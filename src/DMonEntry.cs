using System;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// One live value of a monitoring point, with the box it came from and its status.
    /// </summary>
    public class DMonEntry
    {
        /// <summary>
        /// 数据项的Uid
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 数据戳
        /// </summary>
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// 值的数据类型
        /// </summary>
        public DataType DataType { get; set; }

        /// <summary>
        /// 值
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// 数据项的名称
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// 数据项所在的盒子Id
        /// </summary>
        public long BoxId { get; set; }

        /// <summary>
        /// 数据项的所属盒子的编号
        /// </summary>
        public string BoxNo { get; set; }

        /// <summary>
        /// 数据点的状态
        /// </summary>
        public DMonStatus Status { get; set; }
    }
}
