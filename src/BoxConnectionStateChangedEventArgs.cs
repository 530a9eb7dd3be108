/*
 * Event arguments for a change in a box's connection state, carrying both the old and the new
 * state.
 */
namespace FBoxClientDriver.Contract
{
    using System;
    public class BoxConnectionStateChangedEventArgs : EventArgs
    {
        public BoxConnectionStateChangedEventArgs(string boxNo, BoxConnectionState oldState, BoxConnectionState newState)
        {
            this.BoxNo = boxNo;
            this.OldState = oldState;
            this.NewState = newState;
        }

        /// <summary>
        /// These properties are get-only, so the constructor fixes their values.
        /// </summary>
        public string BoxNo { get; }

        public BoxConnectionState OldState { get; }

        public BoxConnectionState NewState { get; }
    }
}
