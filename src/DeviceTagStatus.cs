namespace FBoxClientDriver.Contract
{
    public enum DeviceTagStatus
    {
        /// <summary>
        /// Trailing comments give the binary of each value. Reserved is 10, which is 1010 in binary
        /// and not a single bit.
        /// </summary>
        UnSync = 0,//0000
        Sync = 1, //0001
        Modified = 2, //0010
        SyncFailed = 4, //0100
        Reserved = 10
    }
}
