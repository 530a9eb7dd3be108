/*
 * Identifies one data monitor group on a box by serial number and group ID; the empty constructor
 * leaves both to setters.
 */
using System;

namespace FBoxClientDriver.Contract
{
    public class DataMonitorGroupArgs
    {
        public DataMonitorGroupArgs()
        {
        }

        public DataMonitorGroupArgs(string boxNo, long dataMonitorGroupUid)
        {
            BoxNo = boxNo;
            DataMonitorGroupUid = dataMonitorGroupUid;
        }


        public String BoxNo { get; set; }

        public Int64 DataMonitorGroupUid { get; set; }
    }
}
