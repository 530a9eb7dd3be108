/*
 * Holds one session: the access token and its expiry, the cached box list, and the box state list.
 * Every HTTP call goes through Send, which first runs CheckToken and then attaches the token as a
 * bearer header. Account-level addresses are built by Api, while box-level ones come from BoxApi,
 * which maps a box number to its server and id through the cached list and reloads that list once
 * on a miss. Start needs its order: the token first, then the main hub, then the box hubs, which
 * load the box list themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using FBoxClientDriver.Contract;
using FBoxClientDriver.Contract.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FBoxClientDriver
{
    /// <summary>
    /// One client session to the gateway cloud: signs in, keeps the box list, sends account-level
    /// calls to the main server and box-level calls to each box's own server, and raises the live
    /// channels' events. The partial files beside this one hold the calls by area.
    /// </summary>
    public partial class FBoxClientManager : IFBoxClientManager
    {
        private readonly string _idServer;
        private readonly string _mainServer;
        private readonly ICredentialProvider _credentialProvider;
        /// <summary>
        /// One HttpClient serves every request and is disposed in Dispose.
        /// </summary>
        private readonly HttpClient _http = new HttpClient();
        private string _accessToken;
        /// <summary>
        /// Kept in UTC and compared with DateTime.UtcNow.
        /// </summary>
        private DateTime _tokenExpires;
        /// <summary>
        /// Null until the first LoadBoxes; null means the next box lookup reloads the list.
        /// </summary>
        private IList<BoxGroup> _boxGroups;
        private List<BoxStateEntity> _boxStates = new List<BoxStateEntity>();

        /// <param name="idServer">Address of the sign-in server.</param>
        /// <param name="mainServer">Address of the main server.</param>
        /// <param name="credentialProvider">The caller's credentials and refresh-token store.</param>
        public FBoxClientManager(string idServer, string mainServer, ICredentialProvider credentialProvider)
        {
            // Trailing slashes are trimmed so that a server given as "x/" still forms
            // "x/connect/token" rather than "x//connect/token".
            _idServer = idServer.TrimEnd('/');
            _mainServer = mainServer.TrimEnd('/');
            _credentialProvider = credentialProvider;
        }

        public async Task Start()
        {
            // Signing in comes first because both hubs read _accessToken when they connect.
            await CheckToken();
            await ConnectMainSignalR();
            await ConnectBoxSignalR();
        }

        public async Task Restart()
        {
            // Restart closes the channels and signs in even if the current token is still valid;
            // Start then finds that token fresh and does not sign in again.
            await CloseChannels();
            await SignIn();
            await Start();
        }

        public void Clean()
        {
            // Clean leaves the hubs, the box states and the stored refresh token as they are; the
            // next request simply signs in anew.
            _accessToken = null;
            _tokenExpires = DateTime.MinValue;
            _boxGroups = null;
        }

        public async Task CheckToken()
        {
            // The expiry is used exactly, with no margin: a token received at time t with
            // expires_in 3600 is reused until t + 3600 seconds.
            if (_accessToken == null || DateTime.UtcNow >= _tokenExpires)
            {
                await SignIn();
            }
        }

        public async Task<IList<Claim>> GetUserInfo()
        {
            // The request goes through Send so the bearer token is attached; each top-level
            // property becomes one claim named after it.
            var info = JObject.Parse(await Send(HttpMethod.Get, _idServer + "/connect/userinfo", null));
            return info.Properties().Select(p => new Claim(p.Name, (string)p.Value)).ToList();
        }

        public void Dispose()
        {
            // The channels close before the HttpClient is disposed.
            CloseChannels().GetAwaiter().GetResult();
            _http.Dispose();
        }

        /// <summary>
        /// Signs in with the refresh token where the provider has one, else (or when it is refused)
        /// with the provider's grant.
        /// </summary>
        private async Task SignIn()
        {
            var refreshToken = _credentialProvider.GetRefreshToken();
            if (!string.IsNullOrEmpty(refreshToken))
            {
                // Only HttpRequestException is caught; ReadSuccess throws it for a refused
                // refresh, so the code falls back to the grant, while other exceptions propagate.
                try
                {
                    await RequestToken("refresh_token", new Dictionary<string, string> { ["refresh_token"] = refreshToken });
                    return;
                }
                catch (HttpRequestException)
                {
                }
            }
            var form = new Dictionary<string, string>();
            // The Password grant adds the user's name and password; any other grant type sends
            // client_credentials with only the client id and secret.
            if (_credentialProvider.GrantType == GrantType.Password)
            {
                var user = _credentialProvider.GetUserCredential();
                form["username"] = user.UserName;
                form["password"] = user.Password;
                await RequestToken("password", form);
            }
            else
            {
                await RequestToken("client_credentials", form);
            }
        }

        private async Task RequestToken(string grantType, Dictionary<string, string> form)
        {
            var client = _credentialProvider.GetClientCredential();
            // The form is filled in place, so the client id and secret go with every grant type,
            // including refresh.
            form["grant_type"] = grantType;
            form["client_id"] = client.ClientId;
            form["client_secret"] = client.ClientSecret;
            using (var response = await _http.PostAsync(_idServer + "/connect/token", new FormUrlEncodedContent(form)))
            {
                var token = JObject.Parse(await ReadSuccess(response));
                _accessToken = (string)token["access_token"];
                // A missing expires_in counts as 3600 seconds.
                _tokenExpires = DateTime.UtcNow.AddSeconds((double?)token["expires_in"] ?? 3600);
                var refreshToken = (string)token["refresh_token"];
                // A new refresh token is stored only when the reply has one, so the previous one
                // stays otherwise.
                if (!string.IsNullOrEmpty(refreshToken))
                {
                    _credentialProvider.SetRefreshToken(refreshToken);
                }
            }
        }

        /// <summary>The body of a successful response; otherwise throws with the server's message.</summary>
        private static async Task<string> ReadSuccess(HttpResponseMessage response)
        {
            // The body is read before the status check so an error reply's text is available.
            var text = await response.Content.ReadAsStringAsync();
            if (response.IsSuccessStatusCode)
            {
                return text;
            }
            string message = null;
            try
            {
                var error = JObject.Parse(text);
                // error_description wins over message, which wins over error;
                // {"error":"invalid_grant"} yields "invalid_grant".
                message = (string)(error["error_description"] ?? error["message"] ?? error["error"]);
            }
            catch (JsonReaderException)
            {
            }
            // If the body is not JSON or names no message, the raw text is used, or the reason
            // phrase when the body is empty.
            throw new HttpRequestException(message ?? (string.IsNullOrEmpty(text) ? response.ReasonPhrase : text));
        }

        private async Task<string> Send(HttpMethod method, string url, object body)
        {
            // Every request checks the token first, so callers never sign in themselves.
            await CheckToken();
            using (var request = new HttpRequestMessage(method, url))
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _accessToken);
                // A null body sends the request with no content, as with RebootBox.
                if (body != null)
                {
                    request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                }
                using (var response = await _http.SendAsync(request))
                {
                    return await ReadSuccess(response);
                }
            }
        }

        private static T Parse<T>(string json)
        {
            // An empty reply gives default(T): Post<long> returns 0, and a list type returns null.
            return string.IsNullOrEmpty(json) ? default(T) : JsonConvert.DeserializeObject<T>(json);
        }

        private async Task<T> Get<T>(string url)
        {
            return Parse<T>(await Send(HttpMethod.Get, url, null));
        }

        private async Task<T> Post<T>(string url, object body)
        {
            return Parse<T>(await Send(HttpMethod.Post, url, body));
        }

        private Task Post(string url, object body)
        {
            return Send(HttpMethod.Post, url, body);
        }

        private Task Put(string url, object body)
        {
            return Send(HttpMethod.Put, url, body);
        }

        private Task Delete(string url, object body = null)
        {
            return Send(HttpMethod.Delete, url, body);
        }

        private async Task<T> BoxGet<T>(string boxNo, string path)
        {
            return await Get<T>(await BoxApi(boxNo, path));
        }

        private async Task<T> BoxPost<T>(string boxNo, string path, object body)
        {
            return await Post<T>(await BoxApi(boxNo, path), body);
        }

        private async Task BoxPost(string boxNo, string path, object body)
        {
            await Post(await BoxApi(boxNo, path), body);
        }

        private async Task BoxPut(string boxNo, string path, object body)
        {
            await Put(await BoxApi(boxNo, path), body);
        }

        private async Task BoxDelete(string boxNo, string path, object body = null)
        {
            await Delete(await BoxApi(boxNo, path), body);
        }

        /// <summary>An account-level address on the main server.</summary>
        private string Api(string path)
        {
            return $"{_mainServer}/api/{path}";
        }

        /// <summary>
        /// A box-level address on the box's own server; an unknown box number reloads the box list
        /// once before it throws.
        /// </summary>
        private async Task<string> BoxApi(string boxNo, string path)
        {
            var box = FindBox(boxNo);
            if (box == null)
            {
                // The list is reloaded once, and a second miss throws ArgumentException naming the
                // box.
                await LoadBoxes();
                box = FindBox(boxNo) ?? throw new ArgumentException($"The box '{boxNo}' is not in the box list.", nameof(boxNo));
            }
            // With base URL B ending in '/', box id 17 and path "dmon", this yields
            // B/api/box/17/dmon.
            return $"{box.ApiBaseUrl.TrimEnd('/')}/api/box/{box.BoxId}/{path}";
        }

        private Box FindBox(string boxNo)
        {
            // The first box whose number matches exactly wins; the result is null while no list is
            // loaded.
            return _boxGroups?.SelectMany(g => g.Boxes).FirstOrDefault(b => b.BoxNo == boxNo);
        }

        /// <summary>Loads the box list, keeps it, and takes each box's state from it.</summary>
        private async Task<IList<BoxGroup>> LoadBoxes()
        {
            var groups = await Get<IList<BoxGroupDto>>(Api("boxgroups"));
            _boxGroups = groups.Select(ToBoxGroup).ToList();
            // Box states are rebuilt from the fresh list, replacing any states that were pushed
            // through the main hub.
            _boxStates = _boxGroups.SelectMany(g => g.Boxes).Select(b => new BoxStateEntity(b.BoxNo, b.ConnectionState)).ToList();
            return _boxGroups;
        }

        private static BoxGroup ToBoxGroup(BoxGroupDto group)
        {
            // A group with no registrations becomes an empty group; a box without a comm server
            // gets null SignalR and API addresses, so ConnectBoxSignalR skips it.
            return new BoxGroup(group.Id, group.Name, (group.BoxRegs ?? new List<BoxRegistrationDto>()).Select(reg => new Box
            {
                BoxId = reg.Box.Id,
                BoxNo = reg.Box.BoxNo,
                Alias = reg.Alias,
                ConnectionState = reg.Box.ConnectionState,
                BoxType = reg.Box.BoxType,
                NetworkType = reg.Box.NetworkType,
                Owned = reg.Owned,
                SignalrUrl = reg.Box.CommServer?.SignalrUrl,
                ApiBaseUrl = reg.Box.CommServer?.ApiBaseUrl,
                Disabled = reg.Box.Disabled,
            }).ToList());
        }
    }
}
