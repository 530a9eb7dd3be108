/*
 * Alarm group with its ID, name, memo and the list of contacts assigned to it.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class BoxAlarmGroupDto
    {
        public long Uid { get; set; }

        public string Name { get; set; }

        public string Memo { get; set; }

        public IList<AlarmContactDto> Contacts { get; set; }
    }
}
