/*
 * Holds a box number and a numeric uid for removing a data monitor definition, set by the
 * constructor or the setters.
 */
namespace FBoxClientDriver.Contract
{
    public class RemoveDataMonitorDefinitionArgs
    {
        public RemoveDataMonitorDefinitionArgs()
        {
        }

        public RemoveDataMonitorDefinitionArgs(string boxNo, long uid)
        {
            BoxNo = boxNo;
            Uid = uid;
        }

        public string BoxNo { get; set; }
        public long Uid { get; set; }
    }
}
