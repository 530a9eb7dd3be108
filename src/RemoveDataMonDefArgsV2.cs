/*
 * Request wrapper naming data monitor definitions to remove by their long IDs and the box number
 * that holds them.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class RemoveDataMonDefArgsV2
    {
        public RemoveDataMonDefArgsV2()
        {
        }

        public RemoveDataMonDefArgsV2(IList<long> ids, string boxNo)
        {
            Ids = ids;
            BoxNo = boxNo;
        }

        public IList<long> Ids { get; set; }

        public string BoxNo { get; set; }
    }
}
