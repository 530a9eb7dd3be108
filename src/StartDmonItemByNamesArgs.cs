/*
 * Holds a box number and an array of item names for starting monitored items by name. Both are
 * null unless supplied.
 */
namespace FBoxClientDriver.Contract
{
    public class StartDmonItemByNamesArgs
    {
        public StartDmonItemByNamesArgs()
        {
        }

        public StartDmonItemByNamesArgs(string boxNo, string[] names)
        {
            BoxNo = boxNo;
            Names = names;
        }

        public string BoxNo { get; set; }

        public string[] Names { get; set; }
    }
}
