/*
 * Holds a timed record of a box's connection state with both identifiers, and the unregister event
 * arguments, which name the box by BoxNo alone.
 */
namespace FBoxClientDriver.Contract
{
    using System;
    public class BoxStateChangedEvent
    {
        public DateTime Timestamp { get; set; }

        public long BoxId { get; set; }

        public string BoxNo { get; set; }

        public BoxConnectionState State { get; set; }
    }

    public class BoxUnRegisterArgs : EventArgs
    {
        public BoxUnRegisterArgs(string boxNo)
        {
            this.BoxNo = boxNo;
        }

        public string BoxNo { get; set; }
    }
}
