namespace FBoxClientDriver.Contract
{
    using System;
    /// <summary>
    /// signalRMessage类
    /// </summary>
    public class SignalRMessageArgs : EventArgs
    {
        /// <summary>
        /// signalRMessage class init.
        /// </summary>
        /// <param name="signalRUrl">signalR Url</param>
        /// <param name="signalRId">signalR Id</param>
        /// <param name="oldStatue">Old connect status</param>
        /// <param name="newStatue">New connection status</param>
        public SignalRMessageArgs(string signalRUrl, string signalRId, string oldStatue, string newStatue)
        {
            this.SignalRUrl = signalRUrl;
            this.SignalRId = signalRId;
            this.OldStatue = oldStatue;
            this.NewStatue = newStatue;
        }

        /// <summary>
        /// Properties have private setters, so only the constructor assigns them.
        /// </summary>
        public string SignalRUrl { get; private set; }

        public string SignalRId { get; private set; }

        public string OldStatue { get; private set; }

        public string NewStatue { get; private set; }
    }
}
