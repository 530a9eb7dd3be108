/*
 * Plain record of a box's alarm count at a given time, naming the box by both BoxId and BoxNo.
 */
namespace FBoxClientDriver.Contract
{
    using System;
    public class BoxAlarmCountChangedEvent
    {
        public DateTime Timestamp { get; set; }

        public long BoxId { get; set; }

        public string BoxNo { get; set; }

        public int AlarmCount { get; set; }
    }
}
