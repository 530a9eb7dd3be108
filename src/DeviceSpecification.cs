/*
 * Describes a device model: its id and name, its station number range and default, its serial port
 * settings and its registers. FilterRegisters turns a data type into a byte width with
 * GetDataTypeWidth and keeps only the registers whose I/O width fits within that width. This lets
 * a caller offer only the registers able to hold the chosen type.
 */
using System;
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// 设备规格
    /// </summary>
    public class DeviceSpecification
    {


        /// <summary>
        /// 设备Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 缺省站号
        /// </summary>
        public int DefaultStationNo { get; set; }

        /// <summary>
        /// 最小站号
        /// </summary>
        public int MinStationNo { get; set; }

        /// <summary>
        /// 支持的最大站号
        /// </summary>
        public int MaxStationNo { get; set; }

        /// <summary>
        /// 串口设置
        /// </summary>
        public SerialPortSettings SerialPortSettings { get; set; }

        /// <summary>
        /// 支持的寄存器信息
        /// </summary>
        public IList<RegisterInfo> Registers { get; set; }

        /// <summary>
        /// Always returns a new list, which is empty when Registers is null. A register passes when
        /// the target width is at least its IoWidth cast to int, and also, when the target width is
        /// not 0, that cast must be nonzero. For Int32 (width 4), registers whose IoWidth casts to
        /// 2 or 4 pass, and one that casts to 0 does not.
        /// </summary>
        public IList<RegisterInfo> FilterRegisters(DataType dataType)
        {
            List<RegisterInfo> result = new List<RegisterInfo>();
            if (Registers != null)
            {
                foreach (var reg in Registers)
                {
                    var originWidth = reg.IoWidth;
                    var targetWidth = GetDataTypeWidth(dataType);
                    if (targetWidth >= (int)originWidth)
                    {
                        // Registers whose width casts to 0 are kept only for a zero target width;
                        // for a nonzero target they are always dropped.
                        if(targetWidth ==0|| (int)originWidth != 0)
                        result.Add(reg);
                    }
                }
            }
            return result;
        }

       /// <summary>
       /// Bit maps to 0, the five 16-bit types to 2, and the five 32-bit types plus Single to 4.
       /// Any other type falls to the default and gets 0, so FilterRegisters treats it the same as
       /// Bit.
       /// </summary>
       private int GetDataTypeWidth(DataType type)
        {
            int width = 0;
            switch (type)
            {
                case DataType.Bit:
                    width = 0;
                    break;
                case DataType.UInt16:
                case DataType.Int16:
                case DataType.Bcd16:
                case DataType.Hex16:
                case DataType.Binary16:
                    width = 2;
                    break;
                case DataType.UInt32:
                case DataType.Int32:
                case DataType.Bcd32:
                case DataType.Hex32:
                case DataType.Binary32:
                case DataType.Single:
                    width = 4;
                    break;
                default:
                    break;
            }

            return width;
        }
    }
}
