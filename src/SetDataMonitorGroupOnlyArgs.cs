/*
 * Holds a box number and a list of data monitor group ids for a set-groups request. The list is
 * null when the parameterless constructor is used.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class SetDataMonitorGroupOnlyArgs
    {
        public SetDataMonitorGroupOnlyArgs()
        {
        }

        public SetDataMonitorGroupOnlyArgs(string boxNo, IList<long> dataMonitorGroupList)
        {
            BoxNo = boxNo;
            DataMonitorGroupList = dataMonitorGroupList;
        }

        public string BoxNo { get; set; }

        public IList<long> DataMonitorGroupList { get; set; }
    }
}
