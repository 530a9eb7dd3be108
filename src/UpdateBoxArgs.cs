/*
 * Holds a box number and an alias for a box update request, set by the constructor or the setters.
 */
namespace FBoxClientDriver.Contract
{
    public class UpdateBoxArgs
    {
        public UpdateBoxArgs()
        {
        }

        public UpdateBoxArgs(string boxNo, string alias)
        {
            BoxNo = boxNo;
            Alias = alias;
        }

        public string BoxNo { get; set; }
        public string Alias { get; set; }
    }
}
