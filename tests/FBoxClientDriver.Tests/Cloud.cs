/*
 * Builds the gateway cloud web app in-process, starts it on a loopback port the OS picks, and
 * hands out client managers pointed at it. Start passes account, client and token settings as
 * command-line style arguments. Credentials defaults to those same values, so clients can
 * authenticate without extra setup. Feed posts JSON to the app's /stub/ routes to play the part of
 * box reports, and Next awaits a single event. Disposal releases the helper HttpClient, then stops
 * and disposes the app.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using FBoxClientDriver.Contract;
using FBoxClientDriver.Stubs.GatewayCloud;
using Microsoft.AspNetCore.Builder;

namespace FBoxClientDriver.Tests
{
    /// <summary>The stand-in cloud started in-process on a free loopback port, and clients of it.</summary>
    public sealed class Cloud : IAsyncDisposable
    {
        /// <summary>
        /// The Credentials defaults reuse these, so a default client matches the account the app
        /// starts with.
        /// </summary>
        public const string User = "tester", Password = "secret-pw", ClientId = "test-client", ClientSecret = "client-secret";
        private readonly WebApplication _app;
        private readonly HttpClient _http = new HttpClient();

        private Cloud(WebApplication app)
        {
            _app = app;
            // With port 0 the real address is known only after startup. Start awaits StartAsync
            // before constructing, so Urls holds the bound port.
            Url = app.Urls.First();
        }

        public string Url { get; }

        /// <summary>
        /// tokenLifetimeSeconds lets a test shorten token expiry.
        /// </summary>
        public static async Task<Cloud> Start(int tokenLifetimeSeconds = 3600)
        {
            var app = GatewayCloudApp.Build(new[]
            {
                "--urls", "http://127.0.0.1:0", "--Account:UserName=" + User, "--Account:Password=" + Password,
                "--Account:ClientId=" + ClientId, "--Account:ClientSecret=" + ClientSecret,
                "--Token:LifetimeSeconds=" + tokenLifetimeSeconds,
            });
            await app.StartAsync();
            return new Cloud(app);
        }

        public FBoxClientManager Client(Credentials credentials = null)
        {
            // The same url is passed for both endpoint arguments, and null credentials become a
            // default Credentials.
            return new FBoxClientManager(Url, Url, credentials ?? new Credentials());
        }

        /// <summary>A started client with one registered box in group "g".</summary>
        public async Task<FBoxClientManager> ClientWithBox(string boxNo = "B1")
        {
            // The order matters: Start, then registration into group 'g' with alias 'alias-' plus
            // the box number, then the SignalR connection that the pushed-event tests listen on.
            var client = Client();
            await client.Start();
            await client.RegisterBox(new RegisterBoxArgs(boxNo, "pw", "alias-" + boxNo, "g"));
            await client.ConnectBoxSignalR();
            return client;
        }

        /// <summary>Feeds what a box reports through the stand-in's /stub/ routes.</summary>
        public async Task Feed(string route, string json)
        {
            var response = await _http.PostAsync(Url + "/stub/" + route, new StringContent(json, Encoding.UTF8, "application/json"));
            // Any non-success status throws, so a rejected feed fails the test at once.
            response.EnsureSuccessStatusCode();
        }

        /// <summary>The first event a subscription receives, or a timeout.</summary>
        public static async Task<T> Next<T>(Action<EventHandler<T>> subscribe)
        {
            // RunContinuationsAsynchronously keeps the awaiting test from running inline on the
            // thread that raised the event. TrySetResult ignores every later event.
            var received = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
            subscribe((_, e) => received.TrySetResult(e));
            // Throws TimeoutException if no event arrives within 10 seconds.
            return await received.Task.WaitAsync(TimeSpan.FromSeconds(10));
        }

        public async ValueTask DisposeAsync()
        {
            _http.Dispose();
            await _app.StopAsync();
            await _app.DisposeAsync();
        }
    }

    /// <summary>
    /// Serves as its own client and user credential, with the password grant by default.
    /// </summary>
    public sealed class Credentials : ICredentialProvider, IClientCredential, IUserCredential
    {
        public GrantType GrantType { get; set; } = GrantType.Password;
        public string CacheDirectory { get; set; }
        public string ClientId { get; set; } = Cloud.ClientId;
        public string ClientSecret { get; set; } = Cloud.ClientSecret;
        public string UserName { get; set; } = Cloud.User;
        public string Password { get; set; } = Cloud.Password;
        public string RefreshToken { get; set; }
        public int RefreshTokensSet { get; private set; }

        public string GetRefreshToken() => RefreshToken;

        /// <summary>
        /// Counts each stored refresh token, so a test can tell how often the client saved one.
        /// </summary>
        public void SetRefreshToken(string refreshtoken)
        {
            RefreshToken = refreshtoken;
            RefreshTokensSet++;
        }

        public IClientCredential GetClientCredential() => this;

        public IUserCredential GetUserCredential() => this;
    }
}
