/*
 * Data formats for tag values, each with a Chinese Description label. Numeric codes group by
 * width: 1 through 5 are the 16-bit forms and 11 through 15 their 32-bit counterparts in the same
 * order, so UInt32 is UInt16 plus 10.
 */
using System;

namespace FBoxClientDriver.Contract
{

    public enum DataType
    {
        /// <summary>
        /// 位
        /// </summary>
        [System.ComponentModel.Description("位")]
        Bit = 0,

        /// <summary>
        /// 16位无符号
        /// </summary>
        [System.ComponentModel.Description("16位无符号")]
        UInt16 = 1,

        /// <summary>
        /// 16位有符号
        /// </summary>
        [System.ComponentModel.Description("16位有符号")]
        Int16 = 2,

        [System.ComponentModel.Description("16位BCD")]
        Bcd16 = 3,

        [System.ComponentModel.Description("16位16进制")]
        Hex16 = 4,

        [System.ComponentModel.Description("16位二进制")]
        Binary16 = 5,

        /// <summary>
        /// The 32-bit forms start at 11, leaving 6 through 10 unused.
        /// </summary>
        [System.ComponentModel.Description("32位无符号")]
        UInt32 = 11,

        [System.ComponentModel.Description("32位有符号")]
        Int32 = 12,

        [System.ComponentModel.Description("32位BCD")]
        Bcd32 = 13,

        [System.ComponentModel.Description("32位16进制")]
        Hex32 = 14,

        [System.ComponentModel.Description("32位二进制")]
        Binary32 = 15,

        /// <summary>
        /// 单精度浮点
        /// </summary>
        [System.ComponentModel.Description("单精度浮点")]
        Single = 16,

        /// <summary>
        /// String sits at 30, apart from the numeric codes.
        /// </summary>
        [System.ComponentModel.Description("字符串")]
        String = 30,
    }
}
