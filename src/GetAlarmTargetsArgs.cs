/*
 * Holds only the box number for an alarm targets request. The parameterless constructor leaves it
 * null.
 */
namespace FBoxClientDriver.Contract
{
    public class GetAlarmTargetsArgs
    {
        public GetAlarmTargetsArgs()
        {
        }

        public GetAlarmTargetsArgs(string boxNo)
        {
            BoxNo = boxNo;
        }

        public string BoxNo { get; set; }
    }
}
