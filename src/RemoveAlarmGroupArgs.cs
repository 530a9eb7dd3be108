/*
 * Holds a box number and a numeric uid for removing an alarm group, set by the constructor or the
 * setters.
 */
namespace FBoxClientDriver.Contract
{
    public class RemoveAlarmGroupArgs
    {
        public RemoveAlarmGroupArgs()
        {
        }

        public RemoveAlarmGroupArgs(string boxNo, long uid)
        {
            BoxNo = boxNo;
            Uid = uid;
        }

        public string BoxNo { get; set; }
        public long Uid { get; set; }
    }
}
