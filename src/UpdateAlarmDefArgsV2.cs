/*
 * Request wrapper pairing a list of changed alarm definitions with the box number; the
 * parameterless constructor leaves both null.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class UpdateAlarmDefArgsV2
    {
        public UpdateAlarmDefArgsV2()
        {
        }

        public UpdateAlarmDefArgsV2(IList<UpdateAlarmDefinitionV2> updateAlarms, string boxNo)
        {
            UpdateAlarms = updateAlarms;
            BoxNo = boxNo;
        }

        public IList<UpdateAlarmDefinitionV2> UpdateAlarms { get; set; }

        public string BoxNo { get; set; }
    }
}
