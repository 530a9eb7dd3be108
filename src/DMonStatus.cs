/*
 * Status codes for monitored data reads; Unfinished sits apart at 0x10.
 */
namespace FBoxClientDriver.Contract
{
    public enum DMonStatus
    {
        Normal = 0,
        NoValue = 1,
        Timeout = 2,
        Error = 3,
        SocketError = 4,
        FdsError = 5,        //MyFieldData 
        Unfinished = 0x10     // 读00地址以后，还没有全部对象的读取到的状态
    }
}
