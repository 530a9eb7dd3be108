/*
 * Lists the two values a device configuration source can take: Box or Server.
 */
namespace FBoxClientDriver.Contract.BoxEnum
{
    public enum DeviceConfigurationSource
    {
        Box,
        Server
    }
}
