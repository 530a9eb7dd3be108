/*
 * Pairs an integer request id with the list of multi-box write items it covers.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class MultiWriteValueAgainRequest
    {
        public int RequestId { get; set; }

        public IList<MultiWriteValueRequest> Requests { get; set; }
    }
}
