/*
 * Declares a user name and password pair as plain strings that can be read and set.
 */
namespace FBoxClientDriver.Contract
{
    public interface IUserCredential
    {
        string UserName { get; set; }
        string Password { get; set; }
    }
}
