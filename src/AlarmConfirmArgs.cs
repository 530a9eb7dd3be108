/*
 * Identifies one alarm on a box, by serial number and alarm ID, for a confirmation request.
 */
namespace FBoxClientDriver.Contract
{
    public class AlarmConfirmArgs
    {
        public AlarmConfirmArgs()
        {
        }

        public AlarmConfirmArgs(string boxNo, long alarmUid)
        {
            BoxNo = boxNo;
            AlarmUid = alarmUid;
        }

        public string BoxNo { get; set; }

        public long AlarmUid { get; set; }
    }
}
