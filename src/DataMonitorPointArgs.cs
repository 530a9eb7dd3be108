/*
 * Identifies one data monitor point on a box by serial number and point ID; both keep default
 * values when built without arguments.
 */
using System;

namespace FBoxClientDriver.Contract
{
    public class DataMonitorPointArgs
    {
        public DataMonitorPointArgs()
        {
        }

        public DataMonitorPointArgs(string boxNo, long dataMonitorUid)
        {
            BoxNo = boxNo;
            DataMonitorUid = dataMonitorUid;
        }

        public string BoxNo { get; set; }

        public Int64 DataMonitorUid { get; set; }
    }
}
