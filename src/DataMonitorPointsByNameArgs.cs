/*
 * Names data monitor points on a box by point name alone, without a group; the constructor takes
 * the name collection first and the serial number second.
 */
using System;
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class DataMonitorPointsByNameArgs
    {
        public DataMonitorPointsByNameArgs()
        {
        }

        public DataMonitorPointsByNameArgs(ICollection<String> dataMonitorList, string boxNo)
        {
            DataMonitorList = dataMonitorList;
            BoxNo = boxNo;
        }

        public String BoxNo { get; set; }

        public ICollection<String> DataMonitorList { get; set; }
    }
}
