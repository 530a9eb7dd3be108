/*
 * Like HistoryDataQuery, but it selects items by a list of ids instead of a name, with the same
 * begin and end times and a limit.
 */
using System;
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class HistoryDataQuery2
    {
        public HistoryDataQuery2()
        {
        }

        /// <summary>
        /// Limit defaults to 100 when omitted. The parameterless constructor instead leaves Limit
        /// at 0 and Ids null.
        /// </summary>
        public HistoryDataQuery2(string boxNo, IList<long> ids, DateTime beginTime, DateTime endTime, int limit = 100)
        {
            BoxNo = boxNo;
            Ids = ids;
            BeginTime = beginTime;
            EndTime = endTime;
            Limit = limit;
        }

        public IList<long> Ids { get; set; }

        public DateTime BeginTime { get; set; }

        public DateTime EndTime { get; set; }

        public int Limit { get; set; }

        public string BoxNo { get; set; }
    }
}
