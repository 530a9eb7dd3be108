/*
 * Holds a box number and an optional box password for unregistering a box. The password defaults
 * to null when omitted.
 */
namespace FBoxClientDriver.Contract
{
    public class UnregisterBoxArgs
    {
        public UnregisterBoxArgs()
        {
        }

        public UnregisterBoxArgs(string boxNo, string boxPassword = null)
        {
            BoxNo = boxNo;
            BoxPassword = boxPassword;
        }

        public string BoxNo { get; set; }

        public string BoxPassword { get; set; }
    }
}
