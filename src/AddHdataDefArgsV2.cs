/*
 * Request wrapper for adding history data definitions to one box; the two-argument constructor
 * stores the given list as is, while the parameterless one leaves both properties null.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class AddHdataDefArgsV2
    {
        public AddHdataDefArgsV2()
        {
        }

        public AddHdataDefArgsV2(IList<AddHdataDefinitionV2> addHdatas, string boxNo)
        {
            AddHdatas = addHdatas;
            BoxNo = boxNo;
        }

        public IList<AddHdataDefinitionV2> AddHdatas { get; set; }

        public string BoxNo { get; set; }
    }
}
