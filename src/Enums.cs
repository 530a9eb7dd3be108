/*
 * Defines the enumerations shared across the client contract: PLC roles, byte orders, serial
 * settings, write and task states, macro options, notice types and privileges. Several members
 * carry explicit numbers or Description attributes, so their integer forms and display texts are
 * fixed, and renumbering a member changes any value cast to or from int. A second namespace block
 * at the end holds the box connection events.
 */
namespace FBoxClientDriver.Contract
{
    using System.ComponentModel;

    public enum PlcClass
    {
        Master,
        Slave,
        MasterSlave,
    }

    public enum PlcType
    {
        /// <summary>
        /// Numbering starts at 1, so default(PlcType), which is 0, matches no named member.
        /// </summary>
        Master=1,
        Service=2,
    }
    public enum RetryType
    {
        Retry,
        Cut,
    }

    public enum TimeRangeTypes
    {
        /// <summary>
        /// Each value is a two-bit code in which 2 marks a closed begin and 1 a closed end, so
        /// BeginCloseEndClose is 2 | 1 = 3 and BeginOpenEndOpen is 0.
        /// </summary>
        BeginOpenEndOpen = 0,
        BeginOpenEndClose = 1,
        BeginCloseEndOpen = 2,
        BeginCloseEndClose = 3
    }

    public enum PlcDongFlag
    {
        NotSupport,
        Enabled,
        Disabled,
        UnConfig,
        /// <summary>
        /// The values jump from 3 to 9, so 4 to 8 have no name, and casting 9 yields BoxOffLine.
        /// </summary>
        BoxOffLine = 9,
    }
    public enum UseAddressType
    {
        Noraml,
        UseAddressTag,
    }

    public enum StringByteOrder { O21, O12 }

    public enum ParityType
    {
        /// <summary>
        /// The Description attributes hold display text for each parity choice, readable through
        /// System.ComponentModel.
        /// </summary>
        [Description("无校验")]
        None,
        [Description("奇校验")]
        Odd,
        [Description("偶校验")]
        Even
    }

    public enum StoreType
    {
        None,
        SDCard,
        UDisk
    }

    public enum SerialPortParityMode
    {
        None, Odd, Even
    }
    public enum U16ByteOrders
    {
        O21, O12
    }
    public enum U32ByteOrders
    {
        O4321, O3412, O2143, O1234
    }

    public enum Int16Order
    {
        /// <summary>
        /// Identifiers cannot start with a digit, so the names keep the order behind an underscore
        /// and the Description holds the bare digits, such as 21.
        /// </summary>
        [Description("21")]
        _21,
        [Description("12")]
        _12
    }


    public enum Int32OrFloatOrder
    {
        [Description("4321")]
        _4321,
        [Description("3412")]
        _3412,
        [Description("2143")]
        _2143,
        [Description("1234")]
        _1234,
    }

    public enum ServerType
    {
        /// <summary>
        /// Only 0 and 2 are named, so a cast from 1 gives an unnamed value.
        /// </summary>
        Serial = 0,
        Ethernet = 2
    }

    /// <summary>
    /// Backed by a byte, so each state casts to or from a single byte directly.
    /// </summary>
    public enum TaskState : byte
    {
        Uncompleted = 0,
        Succeeded = 1,
        Failed = 2,
        FirewareNotSupport = 3
    }

    public enum RepeatCycleUnit
    {
        Second, Minute, Hour
    }

    public enum WorkModel
    {
        [Description("RS232")]
        RS232 = 0,
        [Description("RS485_4")]
        RS485_4 = 1,
        [Description("RS485_2")]
        RS485_2 = 2, 
    }
    
    public enum NoticeType
    {
        None = 0,
        Sms = 1,
        Voice = 2,
        SmsVoice = 3
    }

    public enum MacroTriggerMode
    {
        OnStartup, Repeat, Conditional
    }

    public enum MarcoConditionCombineMethod
    {
        None, And, Or
    }

    public enum MacroScriptState
    {
        UnPublished,
        Published,
        Modified,
        PublishFailed
    }

    public enum MacroConditionType 
    {
        Neq, Eq, Gt, Gte, Lt, Lte
    }

    public enum WriteValueType
    {
        AutoParse,
        Decimal,
        String
    }

    public enum WriteStatus
    {
        None,
        Writing,
        Success,
        Failed,
        /// <summary>
        /// Values 0 to 3 follow the default numbering, and from here the codes are pinned to 31
        /// through 38, which leaves 4 to 30 unnamed.
        /// </summary>
        DeviceHasRemoved = 31,
        BoxOffLine = 32,
        NoPermission = 33,
        DmonOnlyRead = 34,
        FirmwareNotSupport = 35,
        DataTypeNotMatch = 36,
        OutOfRange = 37,
        WritingValueTimeOut = 38
    }

    public enum MultiBoxErrorType
    {
        BoxNotFound,
        DmonNotFound
    }

    public enum MultiResultFlag
    {
        Processing,
        Error
    }

    public enum WorkingMode
    {
        RS232, RS485_2, RS485_1,
    }

    public enum TransformType
    {
        None, Scale, Zooming
    }

    public enum PrivilegeType
    {
        /// <summary>
        /// ReadOnly is 4 and Write is 2, and ReadWrite is their bitwise OR, 6, so ReadWrite &amp;
        /// Write equals Write and ReadWrite &amp; ReadOnly equals ReadOnly.
        /// </summary>
        ReadOnly = 1 << 2,
        ReadWrite = (1 << 2) | (1 << 1),
        Write = 1 << 1,
    }

}

namespace FBoxClientDriver.Contract.Entity
{
    /// <summary>
    /// The explicit values 1, 3 and 7 fix each event's integer, so a cast from 0 or 2 gives an
    /// unnamed value.
    /// </summary>
    public enum BoxEvent
    {
        /// <summary>
        /// 连接
        /// </summary>
        Connected = 1,

        /// <summary>
        /// 断开连接
        /// </summary>
        Disconnected = 3,

        /// <summary>
        /// 登录
        /// </summary>
        Login = 7
    }
}
