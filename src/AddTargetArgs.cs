/*
 * Holds a new alarm target for a box: contact details, enabled flag and the IDs of the alarm
 * groups it belongs to. The constructor sets all of these except Memo, which stays null unless
 * assigned.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace FBoxClientDriver.Contract
{
    public class AddTargetArgs
    {
        public AddTargetArgs()
        {
        }

        public AddTargetArgs(string boxNo, string name, string cellphone, string email, bool enable, IList<long> alarmGroupUidList)
        {
            BoxNo = boxNo;
            Name = name;
            Cellphone = cellphone;
            Email = email;
            Enable = enable;
            AlarmGroupUidList = alarmGroupUidList;
        }

        public string BoxNo { get; set; }

        public string Name { get; set; }

        public string Cellphone { get; set; }

        public string Email { get; set; }

        public string Memo { get; set; }

        public bool Enable { get; set; }

        public IList<long> AlarmGroupUidList { get; set; }
    }
}
