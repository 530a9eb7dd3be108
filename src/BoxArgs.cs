/*
 * Identifies a single box by serial number for requests that need nothing else.
 */
namespace FBoxClientDriver.Contract
{
    public class BoxArgs
    {
        public BoxArgs()
        {
        }

        public BoxArgs(string boxNo)
        {
            BoxNo = boxNo;
        }


        public string BoxNo { get; set; }
    }
}
