/*
 * Carries a collection of box group ids for a box listing request. It stays null unless supplied.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class GetBoxsArgs
    {
        public GetBoxsArgs()
        {
        }

        public GetBoxsArgs(ICollection<long> boxGroupIds)
        {
            BoxGroupIds = boxGroupIds;
        }

        public ICollection<long> BoxGroupIds { get; set; }
    }
}
