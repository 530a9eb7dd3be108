/*
 * Collects a box number, uid, data type, time window and maximum count for a history data request.
 * The six-value constructor sets every property. The parameterless one leaves MaxCount at 0 and
 * both times at DateTime.MinValue.
 */
using System;

namespace FBoxClientDriver.Contract
{
    public class GetHDataArgs
    {
        public GetHDataArgs()
        {
        }

        public GetHDataArgs(string boxNo, long uid, DataType dataType, DateTime startTime, DateTime endTime, int maxCount)
        {
            DataType = dataType;
            BoxNo = boxNo;
            Uid = uid;
            StartTime = startTime;
            EndTime = endTime;
            MaxCount = maxCount;
        }

        public DataType DataType { get; set; }

        public string BoxNo { get; set; }

        public long Uid { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public int MaxCount { get; set; }
    }
}
