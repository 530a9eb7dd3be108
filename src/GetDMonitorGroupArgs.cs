/*
 * Holds a box number and a numeric uid for a data monitor group request, set by the constructor or
 * the setters.
 */
namespace FBoxClientDriver.Contract
{
    public class GetDMonitorGroupArgs
    {
        public GetDMonitorGroupArgs()
        {
        }

        public GetDMonitorGroupArgs(string boxNo, long uid)
        {
            BoxNo = boxNo;
            Uid = uid;
        }

        public string BoxNo { get; set; }
        public long Uid { get; set; }
    }
}
