/*
 * Plain record of one alarm's state at a point in time, naming the box only by BoxNo.
 */
namespace FBoxClientDriver.Contract
{
    using System;
    public class BoxAlarmEvent
    {
        public DateTime Timestamp { get; set; }

        public string BoxNo { get; set; }

        public long AlarmId { get; set; }

        public string AlarmName { get; set; }

        public AlarmState State { get; set; }
    }
}
