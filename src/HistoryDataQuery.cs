/*
 * Holds a box number, a begin and end time, a limit and an optional name for a history data query.
 */
using System;

namespace FBoxClientDriver.Contract
{
    public class HistoryDataQuery
    {
        public HistoryDataQuery()
        {
        }

        /// <summary>
        /// Limit defaults to 100 and Name to null when omitted, so HistoryDataQuery(no, a, b)
        /// yields Limit 100 with no name.
        /// </summary>
        public HistoryDataQuery(string boxNo, DateTime beginTime, DateTime endTime, int limit = 100,
            string name = null)
        {
            BoxNo = boxNo;
            BeginTime = beginTime;
            EndTime = endTime;
            Limit = limit;
            Name = name;
        }

        public string BoxNo { get; set; }

        public DateTime BeginTime { get; set; }

        public DateTime EndTime { get; set; }

        public int Limit { get; set; }

        public string Name { get; set; }
    }
}
