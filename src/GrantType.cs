/*
 * Selects a client credential or user password grant; Credential is 0.
 */
namespace FBoxClientDriver.Contract
{
    public enum GrantType
    {
        Credential,
        Password
    }
}
