/*
 * Event argument types for alarm confirmation, recovery and triggering. Each names the box by
 * BoxNo and BoxId and the alarm item by Uid and Name, and carries an untyped Value and a Message.
 */
namespace FBoxClientDriver.Contract
{
    using System;
    /// <summary>
    /// Unlike the recover and trigger arguments, this type carries no Timestamp.
    /// </summary>
    public class AlarmConfirmDefinitonArgs : EventArgs
    {
        public string BoxNo { get; set; }

        public long BoxId { get; set; }

        public long Uid { get; set; }

        public object Value { get; set; }

        public string Name { get; set; }

        public string Message { get; set; }
    }

    public class AlarmRecoverDefinitonArgs : EventArgs
    {
        public string BoxNo { get; set; }

        public long BoxId { get; set; }

        public long Uid { get; set; }

        public object Value { get; set; }

        public string Name { get; set; }

        public string Message { get; set; }

        public DateTime Timestamp { get; set; }
    }

    public class AlarmTriggerDefinitionArgs : EventArgs
    {
        public string BoxNo { get; set; }

        public long BoxId { get; set; }

        public long Uid { get; set; }

        public object Value { get; set; }

        /// <summary>
        /// Of the three alarm argument types, only this one carries a Status.
        /// </summary>
        public DMonStatus Status { get; set; }

        public string Name { get; set; }

        public string Message { get; set; }
        
        public DateTime Timestamp { get; set; }
    }
}
