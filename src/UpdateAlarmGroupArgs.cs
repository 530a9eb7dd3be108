/*
 * Holds the uid, name and box number for an alarm group update. Memo has no constructor parameter
 * and stays null unless set.
 */
namespace FBoxClientDriver.Contract
{
    public class UpdateAlarmGroupArgs
    {
        public UpdateAlarmGroupArgs()
        {
        }

        public UpdateAlarmGroupArgs(long uid, string name, string boxNo)
        {
            Uid = uid;
            Name = name;
            BoxNo = boxNo;
        }

        public long Uid { get; set; }
        public string Name { get; set; }

        public string Memo { get; set; }

        public string BoxNo { get; set; }
    }
}
