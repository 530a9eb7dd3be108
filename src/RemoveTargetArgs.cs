/*
 * Holds a numeric uid and a box number for removing a target. The constructor takes uid before
 * boxNo.
 */
namespace FBoxClientDriver.Contract
{
    public class RemoveTargetArgs
    {
        public RemoveTargetArgs()
        {
        }

        public RemoveTargetArgs(long uid, string boxNo)
        {
            Uid = uid;
            BoxNo = boxNo;
        }

        public long Uid { get; set; }

        public string BoxNo { get; set; }
    }
}
