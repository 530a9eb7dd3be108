/*
 * Holds a box number and a group id as arguments for a box group change, set either by the
 * two-value constructor or through the setters.
 */
namespace FBoxClientDriver.Contract
{
    public class ChangeBoxGroupArgs
    {
        public ChangeBoxGroupArgs()
        {
        }

        public ChangeBoxGroupArgs(string boxNo, long groupId)
        {
            BoxNo = boxNo;
            GroupId = groupId;
        }

        public string BoxNo { get; set; }

        public long GroupId { get; set; }
    }
}
