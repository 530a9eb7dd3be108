/*
 * Holds a device id and a DataType for a device specification request. Unlike most argument types
 * here, it carries no box number.
 */
namespace FBoxClientDriver.Contract
{
    public class GetDeviceSpecificationArgs
    {
        public GetDeviceSpecificationArgs()
        {
        }

        public GetDeviceSpecificationArgs(int deviceId, DataType dataType)
        {
            DeviceId = deviceId;
            DataType = dataType;
        }

        public int DeviceId { get; set; }

        public DataType DataType { get; set; }
    }
}
