/*
 * Query arguments holding the IDs of history data definitions to fetch and the box number they
 * belong to.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class GetSomeHdataArgsV2
    {
        public GetSomeHdataArgsV2()
        {
        }

        public GetSomeHdataArgsV2(IList<long> ids, string boxNo)
        {
            Ids = ids;
            BoxNo = boxNo;
        }

        public IList<long> Ids { get; set; }

        public string BoxNo { get; set; }
    }
}
