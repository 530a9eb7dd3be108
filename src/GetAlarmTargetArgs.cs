/*
 * Holds a box number and a uid, typed here as a string rather than a number, for fetching one
 * alarm target.
 */
namespace FBoxClientDriver.Contract
{
    public class GetAlarmTargetArgs
    {
        public GetAlarmTargetArgs()
        {
        }

        public GetAlarmTargetArgs(string boxNo, string uid)
        {
            BoxNo = boxNo;
            Uid = uid;
        }

        public string BoxNo { get; set; }
        public string Uid { get; set; }
    }
}
