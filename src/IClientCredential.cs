/*
 * Client id and secret pair, returned by ICredentialProvider.GetClientCredential.
 */
namespace FBoxClientDriver.Contract
{
    public interface IClientCredential
    {

        string ClientId { get; set; }

        string ClientSecret { get; set; }

    }
}
