/*
 * Carries a list of box numbers for a location request. The list is null until supplied.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class GetLocationArgs
    {
        public GetLocationArgs()
        {
        }

        public GetLocationArgs(IList<string> boxNos)
        {
            BoxNos = boxNos;
        }

        public IList<string> BoxNos { get; set; }
    }
}
