/*
 * Holds everything needed to update one alarm definition on a box: its uid and group uid, and the
 * register address fields (service, port, station, device, register id, main and sub address, sub
 * index). It also holds the data type and width, up to two conditions with operands and a combine
 * method, and the alarm message.
 */
namespace FBoxClientDriver.Contract
{
    public class UpdateAlarmDefinitonArgs
    {
        public UpdateAlarmDefinitonArgs()
        {
        }

        /// <summary>
        /// Single-condition form. Condition2 and Operand2 keep their defaults, the enum's zero
        /// value and 0. Neither constructor sets Memo or BoxId.
        /// </summary>
        public UpdateAlarmDefinitonArgs(string boxNo, long alarmDefUid, long alarmGroupUid, int serviceId, int portNo,
            int stationNo, int deviceId, int regId, DataType dataType, DataWidth regWidth,
            AlarmConditionType condition1, decimal operand1, AlarmConditionCombineMethod conditionCombineMethod,
            string alarmMessage, int mainAddress, int subAddress, int subIndex)
        {
            BoxNo = boxNo;
            AlarmDefUid = alarmDefUid;
            AlarmGroupUid = alarmGroupUid;
            ServiceId = serviceId;
            PortNo = portNo;
            StationNo = stationNo;
            DeviceId = deviceId;
            RegId = regId;
            DataType = dataType;
            RegWidth = regWidth;
            Condition1 = condition1;
            Operand1 = operand1;
            ConditionCombineMethod = conditionCombineMethod;
            AlarmMessage = alarmMessage;
            MainAddress = mainAddress;
            SubAddress = subAddress;
            SubIndex = subIndex;
        }

        /// <summary>
        /// Two-condition form. Its parameter order differs from the first constructor: alarmMessage
        /// comes before conditionCombineMethod, and subIndex before subAddress, so positional calls
        /// must follow this order.
        /// </summary>
        public UpdateAlarmDefinitonArgs(string boxNo, long alarmDefUid, long alarmGroupUid, int serviceId, int portNo,
            int stationNo, int deviceId, int regId, DataType dataType, DataWidth regWidth,
            AlarmConditionType condition1, AlarmConditionType condition2, decimal operand1, decimal operand2,
            string alarmMessage, AlarmConditionCombineMethod conditionCombineMethod, int mainAddress, int subIndex, int subAddress)
        {
            BoxNo = boxNo;
            AlarmDefUid = alarmDefUid;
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
            AlarmMessage = alarmMessage;
            ConditionCombineMethod = conditionCombineMethod;
            MainAddress = mainAddress;
            SubIndex = subIndex;
            SubAddress = subAddress;
        }

        public string BoxNo { get; set; }
        /// <summary>
        /// BoxId is the only property here with a JSON name, boxUid. The others carry no attribute.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("boxUid")]
        public long BoxId { get; set; }

        public long AlarmDefUid { get; set; }

        public long AlarmGroupUid { get; set; }

        public int ServiceId { get; set; }

        public int PortNo { get; set; }

        public int StationNo { get; set; }

        public int DeviceId { get; set; }

        public int RegId { get; set; }

        public DataType DataType { get; set; }

        public DataWidth RegWidth { get; set; }

        public AlarmConditionType Condition1 { get; set; }

        public AlarmConditionType Condition2 { get; set; }

        public decimal Operand1 { get; set; }

        public decimal Operand2 { get; set; }

        public AlarmConditionCombineMethod ConditionCombineMethod { get; set; }

        public string AlarmMessage { get; set; }

        /// <summary>
        /// Memo has no constructor parameter and can only be filled through its setter.
        /// </summary>
        public string Memo { get; set; }

        public int MainAddress { get; set; }

        public int SubAddress { get; set; }

        public int SubIndex { get; set; }
    }
}
