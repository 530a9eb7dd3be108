/*
 * Event arguments for a data monitor value change: the item's Uid and Name, an untyped Value with
 * its status, the box identifiers, the group name and the time.
 */
namespace FBoxClientDriver.Contract
{
    using System;

    public class DataMonitorValueChangedArgs : EventArgs
    {
        public long Uid { get; set; }

        public string Name { get; set; }

        public object Value { get; set; }

        public string BoxNo { get; set; }
        
        public long BoxId { get; set; }

        public DMonStatus Status { get; set; }

        public string GroupName { get; set; }

        public DateTime Timestamp { get; set; }
    }
}
