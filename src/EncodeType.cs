/*
 * Text encoding choice for a value; None is 0.
 */
namespace FBoxClientDriver.Contract
{
    public enum EncodeType
    {
        None = 0,
        Unicode = 0x1,
        Ascii = 0x2
    }
}
