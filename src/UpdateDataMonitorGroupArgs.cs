namespace FBoxClientDriver.Contract
{
    /// <summary>
    /// Renames a data monitor group on a box by its uid.
    /// </summary>
    public class UpdateDataMonitorGroupArgs
    {
        public UpdateDataMonitorGroupArgs()
        {
        }

        /// <summary>
        /// Parameter order is uid, name, then box number.
        /// </summary>
        public UpdateDataMonitorGroupArgs(long uid, string name, string boxNo)
        {
            Uid = uid;
            Name = name;
            BoxNo = boxNo;
        }

        /// <summary>
        ///     Item UID. (This is database key that can be used for index or search.)
        /// </summary>
        public long Uid { get; set; }

        /// <summary>
        ///     Group Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// BoxNo names the box that owns the group.
        /// </summary>
        public string BoxNo { get; set; }
    }
}
