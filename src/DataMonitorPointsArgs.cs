/*
 * Names several data monitor points on one box by ID; the constructor takes the ID collection
 * before the serial number, unlike most argument classes here.
 */
using System;
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class DataMonitorPointsArgs
    {
        public DataMonitorPointsArgs()
        {
        }

        public DataMonitorPointsArgs(ICollection<Int64> dataMonitorList, string boxNo)
        {
            DataMonitorList = dataMonitorList;
            BoxNo = boxNo;
        }

        public String BoxNo { get; set; }

        public ICollection<Int64> DataMonitorList { get; set; }
    }
}
