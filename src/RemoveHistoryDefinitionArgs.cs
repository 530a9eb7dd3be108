namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Identifies one history definition to remove; it has no constructor, so set both properties.
    /// </summary>
    public class RemoveHistoryDefinitionArgs
    {
        /// <summary>
        ///     Current gateway BoxNo
        /// </summary>
        public string BoxNo { get; set; }

        /// <summary>
        ///     Indicates the item uid
        /// </summary>
        public long Uid { get; set; }
    }
}
