/*
 * Comparison operators for alarm conditions, in the same order as AddressConditionType.
 */
namespace FBoxClientDriver.Contract
{
    public enum AlarmConditionType
    {
        Neq,
        Eq,
        Gt,
        Gte,
        Lt,
        Lte
    }
}
