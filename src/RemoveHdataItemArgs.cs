/*
 * Removal arguments for history data items by ID list and name list; all properties start null.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class RemoveHdataItemArgs
    {
        public string BoxNo { get; set; }

        public IList<long> Ids { get; set; }

        public IList<string> Names { get; set; }
    }
}
