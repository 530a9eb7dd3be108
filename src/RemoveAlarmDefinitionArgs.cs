/*
 * Holds a box number and an alarm definition uid as arguments for removing that definition, set by
 * the constructor or the setters.
 */
namespace FBoxClientDriver.Contract
{
    public class RemoveAlarmDefinitionArgs
    {
        public RemoveAlarmDefinitionArgs()
        {
        }

        public RemoveAlarmDefinitionArgs(string boxNo, long alarmDefUid)
        {
            BoxNo = boxNo;
            AlarmDefUid = alarmDefUid;
        }

        public string BoxNo { get; set; }

        public long AlarmDefUid { get; set; }
    }
}
