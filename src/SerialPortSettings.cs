/*
 * Basic serial line parameters; Parity uses SerialPortParityMode rather than the ParityType used
 * elsewhere.
 */
namespace FBoxClientDriver.Contract
{
    public class SerialPortSettings
    {
        public int BaudRate { get; set; }

        public int DataBits { get; set; }

        public int StopBits { get; set; }

        public SerialPortParityMode Parity { get; set; }
    }
}
