/*
 * Holds a numeric uid and a box number as arguments for fetching an alarm definition, set by the
 * constructor or the setters.
 */
namespace FBoxClientDriver.Contract
{
    public class GetAlarmDefinitionArgs
    {
        public GetAlarmDefinitionArgs()
        {
        }

        public GetAlarmDefinitionArgs(long uid, string boxNo)
        {
            Uid = uid;
            BoxNo = boxNo;
        }

        public long Uid { get; set; }
        public string BoxNo { get; set; }
    }
}
