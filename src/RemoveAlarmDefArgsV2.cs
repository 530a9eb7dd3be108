/*
 * Request wrapper naming the alarm definitions to remove by ID, together with the number of the
 * box that holds them.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class RemoveAlarmDefArgsV2
    {
        public RemoveAlarmDefArgsV2()
        {
        }

        public RemoveAlarmDefArgsV2(IList<long> ids, string boxNo)
        {
            Ids = ids;
            BoxNo = boxNo;
        }
        public IList<long> Ids { get; set; }

        public string BoxNo { get; set; }
    }
}
