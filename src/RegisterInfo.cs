/*
 * Describes one register type of a device: its name, its data and main address widths, the main
 * address range and radix, and its sub address and sub index settings. Instances sit in
 * PlcDevice.Registers.
 */
namespace FBoxClientDriver.Contract
{
    public class RegisterInfo
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public DataWidth IoWidth { get; set; }

        public DataWidth MainAddressWidth { get; set; }

        public int MinMainAddress { get; set; }

        public int MaxMainAddress { get; set; }

        public AddressRadixType MainAddressType { get; set; }

        public AddressRadixType SubAddressType { get; set; }

        public bool IsBigEndian { get; set; }

        public int SubAddressLength { get; set; }

        public AddressRadixType SubIndexType { get; set; }

        public int MinSubIndex { get; set; }

        public int MaxSubIndex { get; set; }
    }
}
