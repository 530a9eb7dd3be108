/*
 * Holds a box number and a group uid for removing a data monitor group, set by the constructor or
 * the setters.
 */
namespace FBoxClientDriver.Contract
{
    public class RemoveDataMonitorGroupArgs
    {
        public RemoveDataMonitorGroupArgs()
        {
        }

        public RemoveDataMonitorGroupArgs(string boxNo, long groupUid)
        {
            BoxNo = boxNo;
            GroupUid = groupUid;
        }

        public string BoxNo { get; set; }
        public long GroupUid { get; set; }
    }
}
