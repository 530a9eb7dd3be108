/*
 * Comparison operators for address conditions. Each member carries its symbol as a Description,
 * for example Gte as >=.
 */
namespace FBoxClientDriver.Contract
{
    public enum AddressConditionType
    {
        [System.ComponentModel.Description("!=")]
        Neq,
        [System.ComponentModel.Description("==")]
        Eq,
        [System.ComponentModel.Description(">")]
        Gt,
        [System.ComponentModel.Description(">=")]
        Gte,
        [System.ComponentModel.Description("<")]
        Lt,
        [System.ComponentModel.Description("<=")]
        Lte
    }
}
