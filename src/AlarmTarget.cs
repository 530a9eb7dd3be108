/*
 * An alarm recipient tied to a box by BoxNo, with phone and email contacts, an enabled flag and
 * the alarm groups it belongs to.
 */
using System.Collections.Generic;

namespace FBoxClientDriver.Contract
{
    public class AlarmTarget
    {
        public long Uid { get; set; }

        public string BoxNo { get; set; }

        public string Name { get; set; }

        public string Cellphone { get; set; }

        public string Email { get; set; }

        public bool Enabled { get; set; }

        public string Memo { get; set; }

        public IList<AlarmGroup> Groups { get; set; }

    }
}
