namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Identifies a single gateway box by its box number.
    /// </summary>
    public class GetBoxArgs
    {
        public GetBoxArgs()
        {
        }

        public GetBoxArgs(string boxNo)
        {
            BoxNo = boxNo;
        }

        /// <summary>
        ///     Indicates the gateway box no.
        /// </summary>
        public string BoxNo { get; set; }
    }
}
