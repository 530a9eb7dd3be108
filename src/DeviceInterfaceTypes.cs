/*
 * Physical link types for devices: serial kinds 0 to 3, CAN 0x10, TCP 0x55.
 */
namespace FBoxClientDriver.Contract
{
    public enum DeviceInterfaceTypes
    {
        RS232 = 0,
        RS485_4W = 1,
        RS485_2W = 2,
        PC232 = 3, //PC serial port link
        CAN = 0x10,

        Tcp= 0x55,
    }
}
