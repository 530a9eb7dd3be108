/*
 * Covers sign-in and session handling: password and client-credential grants, reusing a stored
 * refresh token before falling back to the grant, token renewal, and clearing the session. One
 * Credentials object is shared across clients. Its RefreshToken, and RefreshTokensSet, which rises
 * with each stored refresh token in these asserts, show which path each Start took.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using FBoxClientDriver.Contract;
using Xunit;

namespace FBoxClientDriver.Tests
{
    public class SessionTests
    {
        [Fact]
        public async Task PasswordGrantSignsInAndKeepsTheRefreshToken()
        {
            await using var cloud = await Cloud.Start();
            var credentials = new Credentials();
            using var client = cloud.Client(credentials);
            await client.Start();
            Assert.Contains(await client.GetUserInfo(), c => c.Type == "name" && c.Value == Cloud.User);
            Assert.NotNull(credentials.RefreshToken);
        }

        [Fact]
        public async Task ClientCredentialGrantSignsInWithoutUser()
        {
            await using var cloud = await Cloud.Start();
            var credentials = new Credentials { GrantType = GrantType.Credential, UserName = null, Password = null };
            using var client = cloud.Client(credentials);
            await client.Start();
            Assert.Contains(await client.GetUserInfo(), c => c.Type == "client_id" && c.Value == Cloud.ClientId);
            // The client-credential grant stores no refresh token.
            Assert.Equal(0, credentials.RefreshTokensSet);
        }

        [Fact]
        public async Task RefreshTokenIsTriedFirstAndTheGrantIsTheFallback()
        {
            await using var cloud = await Cloud.Start();
            var credentials = new Credentials();
            using (var first = cloud.Client(credentials))
            {
                await first.Start();
            }
            var kept = credentials.RefreshToken;
            // With the password wrong, the second Start can only succeed through the kept refresh
            // token, and that token is then replaced by a new one.
            credentials.Password = "wrong";
            using (var second = cloud.Client(credentials))
            {
                await second.Start();
            }
            Assert.NotEqual(kept, credentials.RefreshToken);

            // An unknown refresh token together with the right password falls back to the password
            // grant.
            credentials.RefreshToken = "unknown";
            credentials.Password = Cloud.Password;
            using var third = cloud.Client(credentials);
            await third.Start();
            Assert.NotEqual("unknown", credentials.RefreshToken);
        }

        [Fact]
        public async Task WrongPasswordIsRefusedWithTheServersMessage()
        {
            await using var cloud = await Cloud.Start();
            using var client = cloud.Client(new Credentials { Password = "wrong" });
            var error = await Assert.ThrowsAsync<HttpRequestException>(client.Start);
            Assert.Equal("Wrong user name or password.", error.Message);
        }

        [Fact]
        public async Task CheckTokenRenewsAnExpiredTokenOrThrows()
        {
            // Tokens live one second here, so the 1100 ms waits below let the access token expire.
            await using var cloud = await Cloud.Start(tokenLifetimeSeconds: 1);
            var credentials = new Credentials();
            using var client = cloud.Client(credentials);
            await client.Start();
            // With the wrong password, renewal has to use the refresh token. The count reaches 2:
            // one from Start and one from CheckToken.
            credentials.Password = "wrong";
            await Task.Delay(1100);
            await client.CheckToken();
            Assert.Equal(2, credentials.RefreshTokensSet);
            await client.GetBoxGroups();

            // With both the refresh token and the password unusable, renewal after expiry throws.
            credentials.RefreshToken = "revoked";
            await Task.Delay(1100);
            await Assert.ThrowsAsync<HttpRequestException>(client.CheckToken);
        }

        [Fact]
        public async Task CleanForgetsTheSessionAndRestartSignsInAgain()
        {
            await using var cloud = await Cloud.Start();
            var credentials = new Credentials();
            using var client = cloud.Client(credentials);
            await client.Start();
            // A second Start on a signed-in client does not sign in again; after Clean it does.
            await client.Start();
            Assert.Equal(1, credentials.RefreshTokensSet);
            client.Clean();
            await client.Start();
            Assert.Equal(2, credentials.RefreshTokensSet);

            var mainClosed = 0;
            client.MainServerSignalRDisconnect += (_, reason) => mainClosed++;
            // Restart closes the main hub once and signs in again, and the hub still answers a
            // heartbeat afterwards.
            await client.Restart();
            Assert.Equal(1, mainClosed);
            Assert.Equal(3, credentials.RefreshTokensSet);
            await client.SendMainServerHeartbeart();
        }
    }
}
