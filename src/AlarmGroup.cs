/*
 * An alarm group record with a Uid, a name and a memo, embedded in alarm definitions and targets.
 */
namespace FBoxClientDriver.Contract
{
    public class AlarmGroup
    {
        public long Uid { get; set; }

        public string Name { get; set; }

        public string Memo { get; set; }
    }
}
