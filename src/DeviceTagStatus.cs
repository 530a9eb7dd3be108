/*
 * Device tag sync state; Sync, Modified and SyncFailed each use one bit.
 */
namespace FBoxClientDriver.Contract
{
    public enum DeviceTagStatus
    {
        UnSync = 0,//0000
        Sync = 1, //0001
        Modified = 2, //0010
        SyncFailed = 4, //0100
        Reserved = 10
    }
}
