/*
 * Pairs a box number with a DeviceConfigurationSource value. It has only the implicit
 * parameterless constructor, so both properties are set through setters.
 */
using FBoxClientDriver.Contract.BoxEnum;

namespace FBoxClientDriver.Contract
{
    public class SetBoxDeviceConfigurationSourceArgs
    {
        /// <summary>
        ///     Box No
        /// </summary>
        public string BoxNo { get; set; }

        public DeviceConfigurationSource Source { get; set; }
    }
}
