/*
 * Holds only the box number for a data monitor groups request. The parameterless constructor
 * leaves it null.
 */
namespace FBoxClientDriver.Contract
{
    public class GetDMonitorGroupsArgs
    {
        public GetDMonitorGroupsArgs()
        {
        }

        public GetDMonitorGroupsArgs(string boxNo)
        {
            BoxNo = boxNo;
        }

        public string BoxNo { get; set; }
    }
}
