/*
 * Names several data monitor groups on one box by their IDs; the constructor stores the list
 * reference exactly as passed in.
 */
using System;
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class DataMonitorGroupsArgs
    {
        public DataMonitorGroupsArgs()
        {
        }

        public DataMonitorGroupsArgs(string boxNo, IList<Int64> dataMonitorGroupList)
        {
            BoxNo = boxNo;
            DataMonitorGroupList = dataMonitorGroupList;
        }

        public String BoxNo { get; set; }

        public IList<Int64> DataMonitorGroupList { get; set; }
    }
}
