/*
 * Selects monitored values on one box in one of three ways: by group-and-name tuples, by names, or
 * by ids. It adds a cache flag plus a nullable timeout and expiry, where null leaves each unset.
 * The class derives from EventArgs.
 */
using System;
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class GetDMonValueArgs : EventArgs
    {
        public IList<Tuple<string, string>> NamesWithGroup { get; set; }

        public IList<string> Names { get; set; }

        public IList<long> Ids { get; set; }

        /// <summary>
        ///     Indicates the device BoxNo
        /// </summary>
        public string BoxNo { get; set; }

        public bool UseCache { get; set; }

        public int? Timeout { get; set; }

        public int? ExpireIn { get; set; }
    }
}
