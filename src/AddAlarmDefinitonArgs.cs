using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Arguments for adding an alarm definition. The parameterless constructor lets the JSON
    /// serializer build it.
    /// </summary>
    public class AddAlarmDefinitonArgs
    {
        public AddAlarmDefinitonArgs()
        {
        }

        /// <summary>
        /// 告警定义。
        /// </summary>
        /// <param name="portNo">端口号。</param>
        /// <param name="boxNo">设备序列号。</param>
        /// <param name="alarmGroupUid">告警组ID。</param>
        /// <param name="serviceId">服务器ID。</param>
        /// <param name="stationNo">站号。</param>
        /// <param name="deviceId">设备ID。</param>
        /// <param name="regId">寄存器ID。</param>
        /// <param name="dataType">数据类型。</param>
        /// <param name="regWidth">寄存器宽度。</param>
        /// <param name="condition1">条件1。</param>
        /// <param name="operand1">操作数1。</param>
        /// <param name="conditionCombineMethod">条件组合方式。</param>
        /// <param name="alarmMessage">告警文本信息。</param>
        public AddAlarmDefinitonArgs(int portNo, string boxNo, long alarmGroupUid, int serviceId, int stationNo, int deviceId, int regId, DataType dataType, DataWidth regWidth, AlarmConditionType condition1, decimal operand1, AlarmConditionCombineMethod conditionCombineMethod, string alarmMessage, int mainAddress, int subAddress, int subIndex)
        {
            PortNo = portNo;
            BoxNo = boxNo;
            AlarmGroupUid = alarmGroupUid;
            ServiceId = serviceId;
            StationNo = stationNo;
            DeviceId = deviceId;
            RegId = regId;
            DataType = dataType;
            RegWidth = regWidth;
            Condition1 = condition1;
            Operand1 = operand1;
            ConditionCombineMethod = conditionCombineMethod;
            AlarmMessage = alarmMessage;
            // Main address, sub address and sub index are taken as given, with no check against
            // the register width.
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
        }

        /// <summary>
        /// 告警定义。
        /// </summary>
        /// <param name="boxNo">设备序列号。</param>
        /// <param name="alarmGroupUid">告警组ID。</param>
        /// <param name="serviceId">服务器ID。</param>
        /// <param name="portNo">端口号。</param>
        /// <param name="stationNo">站号。</param>
        /// <param name="deviceId">设备ID。</param>
        /// <param name="regId">寄存器ID。</param>
        /// <param name="dataType">数据类型。</param>
        /// <param name="regWidth">寄存器宽度。</param>
        /// <param name="condition1">条件1。</param>
        /// <param name="condition2">条件2。</param>
        /// <param name="operand1">操作数1。</param>
        /// <param name="operand2">操作数2。</param>
        /// <param name="conditionCombineMethod">条件组合方式。</param>
        /// <param name="alarmMessage">告警文本信息。</param>
        public AddAlarmDefinitonArgs(string boxNo, long alarmGroupUid, int serviceId, int portNo, int stationNo, int deviceId, int regId, DataType dataType, DataWidth regWidth, AlarmConditionType condition1, AlarmConditionType condition2, decimal operand1, decimal operand2, AlarmConditionCombineMethod conditionCombineMethod, string alarmMessage, int mainAddress, int subAddress, int subIndex)
        {
            BoxNo = boxNo;
            AlarmGroupUid = alarmGroupUid;
            ServiceId = serviceId;
            PortNo = portNo;
            StationNo = stationNo;
            DeviceId = deviceId;
            RegId = regId;
            DataType = dataType;
            RegWidth = regWidth;
            Condition1 = condition1;
            Condition2 = condition2;
            Operand1 = operand1;
            Operand2 = operand2;
            ConditionCombineMethod = conditionCombineMethod;
            AlarmMessage = alarmMessage;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
        }

        /// <summary>
        /// 设备序列号。
        /// </summary>
        public string BoxNo { get; set; }

        /// <summary>
        /// 设备ID。
        /// </summary>
        [JsonProperty("boxUid")]
        public long BoxId { get; set; }

        /// <summary>
        /// 告警定义组ID。
        /// </summary>
        public long AlarmGroupUid { get; set; }

        /// <summary>
        /// 终端站服务器ID。
        /// </summary>
        public int ServiceId { get; set; }

        /// <summary>
        /// 端口号
        /// </summary>
        public int PortNo { get; set; }

        /// <summary>
        /// 终端站站号。
        /// </summary>
        public int StationNo { get; set; }

        /// <summary>
        /// 终端站设备ID。
        /// </summary>
        public int DeviceId { get; set; }

        /// <summary>
        /// 寄存器的ID。
        /// </summary>
        public int RegId { get; set; }

        /// <summary>
        /// 寄存器值的数据类型。
        /// </summary>
        public DataType DataType { get; set; }

        /// <summary>
        /// 寄存器值的宽度。
        /// </summary>
        public DataWidth RegWidth { get; set; }

        /// <summary>
        /// 条件1。
        /// </summary>
        public AlarmConditionType Condition1 { get; set; }

        /// <summary>
        /// 条件2。
        /// </summary>
        public AlarmConditionType Condition2 { get; set; }

        /// <summary>
        /// 操作数1。
        /// </summary>
        public decimal Operand1 { get; set; }

        /// <summary>
        /// 操作数2。
        /// </summary>
        public decimal Operand2 { get; set; }

        /// <summary>
        /// 条件组合的方式。
        /// </summary>
        public AlarmConditionCombineMethod ConditionCombineMethod { get; set; }

        /// <summary>
        /// 告警消息。
        /// </summary>
        public string AlarmMessage { get; set; }

        /// <summary>
        /// 备注。
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// PLC地址。
        /// </summary>
        public int MainAddress { get; set; }

        /// <summary>
        /// 非1时表示位的缩写。
        /// </summary>
        public int SubAddress { get; set; }

        /// <summary>
        /// Passed through unchecked together with MainAddress and SubAddress.
        /// </summary>
        public int SubIndex { get; set; }
    }
}
