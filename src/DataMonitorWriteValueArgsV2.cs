/*
 * Works like DataMonitorWriteValueArgs, but the target point can be given by ID, by name, or by
 * name plus group name, and an extra Flag is sent. Each constructor fills just the fields for its
 * way of addressing. The rest stay at their defaults: ID 0, names null.
 */
using System;

namespace FBoxClientDriver.Contract
{
    public class DataMonitorWriteValueArgsV2
    {
        public DataMonitorWriteValueArgsV2()
        {
        }

        public DataMonitorWriteValueArgsV2(string boxNo, long dataMonitorUid, object value, WriteValueType type, bool flag)
        {
            BoxNo = boxNo;
            DataMonitorUid = dataMonitorUid;
            Value = value;
            Type = type;
            Flag = flag;
        }

        public DataMonitorWriteValueArgsV2(string boxNo, string dataMonitorName, object value, WriteValueType type, bool flag)
        {
            BoxNo = boxNo;
            DataMonitorName = dataMonitorName;
            Value = value;
            Type = type;
            Flag = flag;
        }

        /// <summary>
        /// Differs from the name-only overload by the group-name string in third place; value, type
        /// and flag come last in both, and the differing argument count keeps the calls apart.
        /// </summary>
        public DataMonitorWriteValueArgsV2(string boxNo, string dataMonitorName, string dataMonitorGroupName, object value, WriteValueType type, bool flag)
        {
            BoxNo = boxNo;
            DataMonitorName = dataMonitorName;
            DataMonitorGroupName = dataMonitorGroupName;
            Value = value;
            Type = type;
            Flag = flag;
        }

        public string BoxNo { get; set; }

        public Int64 DataMonitorUid { get; set; }

        public String DataMonitorName { get; set; }

        public String DataMonitorGroupName { get; set; }

        public Object Value { get; set; }

        public bool Flag { get; set; }

        public WriteValueType Type { get; set; }
    }
}
