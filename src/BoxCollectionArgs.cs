/*
 * Names a set of boxes either by serial numbers or by numeric IDs; each constructor fills one
 * get-only list and leaves the other null.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class BoxCollectionArgs
    {
        public BoxCollectionArgs(IReadOnlyList<string> boxNos)
        {
            BoxNos = boxNos;
        }

        public BoxCollectionArgs(IReadOnlyList<long> boxIds)
        {
            BoxIds = boxIds;
        }

        public IReadOnlyList<string> BoxNos { get; }
        public IReadOnlyList<long> BoxIds { get; }
    }
}
