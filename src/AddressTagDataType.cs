/*
 * Marks whether an address tag holds a bit or a word.
 */
namespace FBoxClientDriver.Contract
{
    public enum AddressTagDataType
    {
        Bit,
        Word
    }
}
