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
        /// <summary>
        /// 0x10 is 16, above the 0 to 5 range of the other statuses.
        /// </summary>
        Unfinished = 0x10     // 读00地址以后，还没有全部对象的读取到的状态
    }
}
