/*
 * Request wrapper carrying a list of alarm definitions to add and the number of the box they
 * belong to; both stay null unless set.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class AddAlarmDefArgsV2
    {
        public AddAlarmDefArgsV2()
        {
        }

        public AddAlarmDefArgsV2(IList<AddAlarmDefinitionV2> addAlarms, string boxNo)
        {
            AddAlarms = addAlarms;
            BoxNo = boxNo;
        }

        public IList<AddAlarmDefinitionV2> AddAlarms { get;set; }

        public string BoxNo { get; set; }
    }
}
