/*
 * Data widths whose values equal byte counts; Bit is 0.
 */
namespace FBoxClientDriver.Contract
{
    public enum DataWidth
    {
        Bit = 0,
        Byte = 1,
        Word = 2,
        DWord = 4,
        QWord = 8
    }
}
