/*
 * Requests a write to one data monitor point, identified by box serial number and point ID. The
 * value is untyped object, and a WriteValueType travels with it in Type.
 */
using System;

namespace FBoxClientDriver.Contract
{
    public class DataMonitorWriteValueArgs
    {
        public DataMonitorWriteValueArgs()
        {
        }

        public DataMonitorWriteValueArgs(string boxNo, long dataMonitorUid, object value, WriteValueType type)
        {
            BoxNo = boxNo;
            DataMonitorUid = dataMonitorUid;
            Value = value;
            Type = type;
        }

        public string BoxNo { get; set; }

        public Int64 DataMonitorUid { get; set; }

        public Object Value { get; set; }

        public WriteValueType Type { get; set; }
    }
}
