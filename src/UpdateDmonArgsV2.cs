/*
 * Request wrapper pairing changed data monitor definitions with the box number; the given list is
 * stored by reference, not copied.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class UpdateDmonArgsV2
    {
        public UpdateDmonArgsV2()
        {
        }

        public UpdateDmonArgsV2(IList<UpdateDataMonitorDefinitionV2> updateDmonList, string boxNo)
        {
            UpdateDmonList = updateDmonList;
            BoxNo = boxNo;
        }
        public IList<UpdateDataMonitorDefinitionV2> UpdateDmonList { get; set; }

        public string BoxNo { get; set; }
    }
}
