/*
 * Request wrapper listing history data definition IDs to remove and the box they belong to; both
 * default to null.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class RemoveHdataArgsV2
    {
        public RemoveHdataArgsV2()
        {
        }

        public RemoveHdataArgsV2(IList<long> ids, string boxNo)
        {
            Ids = ids;
            BoxNo = boxNo;

        }

        public IList<long> Ids { get; set; }

        public string BoxNo { get; set; }
    }
}
