/*
 * Request wrapper holding changed history data definitions for one box; both properties are null
 * unless the two-argument constructor sets them.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class UpdateHdataDefArgsV2
    {
        public UpdateHdataDefArgsV2()
        {
        }

        public UpdateHdataDefArgsV2(IList<UpdateHdataDefinitionV2> updateHdatas, string boxNo)
        {
            UpdateHdatas = updateHdatas;
            BoxNo = boxNo;
        }

        public IList<UpdateHdataDefinitionV2> UpdateHdatas { get; set; }

        public string BoxNo { get; set; }
    }
}
