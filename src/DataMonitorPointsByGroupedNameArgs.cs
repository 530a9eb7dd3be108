/*
 * Names data monitor points on a box by point name within group name, stored as a map from group
 * name to point names.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FBoxClientDriver.Contract
{
    public class DataMonitorPointsByGroupedNameArgs
    {
        public DataMonitorPointsByGroupedNameArgs()
        {
        }

        public DataMonitorPointsByGroupedNameArgs(IEnumerable<Tuple<String, String>> dataMonitorList, string boxNo)
        {
            // Each tuple is (point name, group name), so grouping on Item2 turns (a, g1), (b, g1),
            // (c, g2) into g1 → [a, b], g2 → [c]; duplicate pairs stay duplicated.
            DataMonitorList =
                dataMonitorList
                    .GroupBy(x => x.Item2) // 根据数据监控组名分组
                    .ToDictionary(x => x.Key, x => (IList<String>)x.Select(d => d.Item1).ToArray());
            BoxNo = boxNo;
        }

        public DataMonitorPointsByGroupedNameArgs(IDictionary<string, IList<string>> dataMonitorList, string boxNo)
        {
            DataMonitorList = dataMonitorList;
            BoxNo = boxNo;
        }

        public String BoxNo { get; set; }

        public IDictionary<String, IList<String>> DataMonitorList { get; set; }
    }
}
