/*
 * Supplies credentials by grant type and a cache directory, and gets and stores the refresh token.
 */
namespace FBoxClientDriver.Contract
{
    public interface ICredentialProvider
    {
        GrantType GrantType { get; set; }

        string CacheDirectory { get; set; }

        string GetRefreshToken();

        void SetRefreshToken(string refreshtoken);

        IClientCredential GetClientCredential();

        IUserCredential GetUserCredential();

    }
}
