// Stand-in for the gateway cloud (see Program.cs): host, sign-in, hubs and the route helpers.
using System.Collections.Concurrent;
using System.Text.Json;
using Microsoft.AspNetCore.SignalR;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FBoxClientDriver.Stubs.GatewayCloud
{
    public static partial class GatewayCloudApp
    {
        /// <summary>
        /// Builds the stand-in; args are the usual ASP.NET Core command line (--urls, --Account:UserName=...).
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                Args = args,
                ContentRootPath = AppContext.BaseDirectory,
            });
            builder.Services.AddSignalR();
            builder.Services.AddSingleton<HubConnections>();
            builder.Services.AddSingleton(new CloudStore(Catalogue.Load(Path.Combine(AppContext.BaseDirectory, "catalogue.json"))));
            var app = builder.Build();
            var tokens = new TokenIssuer(app.Configuration);

            app.Use(async (http, next) =>
            {
                var path = http.Request.Path;
                if (path.StartsWithSegments("/api") || path.StartsWithSegments("/hubs") || path.StartsWithSegments("/connect/userinfo"))
                {
                    var header = http.Request.Headers.Authorization.ToString();
                    var token = header.StartsWith("Bearer ") ? header.Substring(7) : http.Request.Query["access_token"].ToString();
                    if (!tokens.Accepts(token))
                    {
                        await WriteJson(http, 401, new { message = "The access token is missing, unknown or expired." });
                        return;
                    }
                }
                await next();
            });

            app.MapPost("/connect/token", async http =>
            {
                var form = await http.Request.ReadFormAsync();
                var (status, body) = tokens.Issue(form);
                await WriteJson(http, status, body);
            });
            app.MapGet("/connect/userinfo", http => WriteJson(http, 200, tokens.UserInfo));
            app.MapHub<MainHub>("/hubs/main");
            app.MapHub<BoxHub>("/hubs/box");
            app.MapPost("/stub/hubs/drop", (HubConnections connections) =>
            {
                foreach (var context in connections.Open.Values)
                {
                    context.Abort();
                }
            });

            MapBoxes(app);
            MapDataMonitor(app);
            MapAlarms(app);
            MapHistory(app);
            MapTags(app);
            MapMacros(app);
            MapSettings(app);
            return app;
        }

        private static Task WriteJson(HttpContext http, int status, object body)
        {
            http.Response.StatusCode = status;
            http.Response.ContentType = "application/json";
            return http.Response.WriteAsync(JsonConvert.SerializeObject(body));
        }

        /// <summary>Account-level route under /api/.</summary>
        private static void Api(WebApplication app, string method, string pattern, Func<Call, object> handler)
        {
            Map(app, method, "/api/" + pattern, handler, false);
        }

        /// <summary>Box-level route under {apiBaseUrl}api/box/{boxId}/.</summary>
        private static void Box(WebApplication app, string method, string pattern, Func<Call, object> handler)
        {
            Map(app, method, "/api/box/{boxId:long}/" + pattern, handler, false);
        }

        /// <summary>Device-side route under /stub/boxes/{boxNo}/ (or /stub/ for account data), as a box reports.</summary>
        private static void Stub(WebApplication app, string pattern, Func<Call, object> handler)
        {
            Map(app, "POST", "/stub/" + pattern, handler, true);
        }

        private static void Map(WebApplication app, string method, string pattern, Func<Call, object> handler, bool byBoxNo)
        {
            app.MapMethods(pattern, new[] { method }, async (HttpContext http, CloudStore store, IHubContext<MainHub> main, IHubContext<BoxHub> box) =>
            {
                var text = await new StreamReader(http.Request.Body).ReadToEndAsync();
                var call = new Call(http, store, string.IsNullOrWhiteSpace(text) ? null : JToken.Parse(text));
                object result;
                try
                {
                    lock (store)
                    {
                        var values = http.Request.RouteValues;
                        if (values.TryGetValue("boxId", out var id))
                        {
                            call.Box = store.Boxes.FirstOrDefault(b => b.Id == long.Parse((string)id)) ?? throw NotFound("box");
                        }
                        else if (byBoxNo && values.TryGetValue("boxNo", out var no))
                        {
                            call.Box = BoxByNo(store, (string)no);
                        }
                        result = handler(call);
                    }
                }
                catch (BadHttpRequestException error)
                {
                    await WriteJson(http, error.StatusCode, new { message = error.Message });
                    return;
                }
                foreach (var (toMain, name, payload) in call.Pushes)
                {
                    var element = JsonDocument.Parse(JsonConvert.SerializeObject(payload)).RootElement;
                    await (toMain ? main.Clients.All : box.Clients.All).SendAsync(name, element);
                }
                if (result is CsvText csv)
                {
                    http.Response.ContentType = "text/csv";
                    await http.Response.WriteAsync(csv.Text);
                }
                else if (result != null)
                {
                    await WriteJson(http, 200, result);
                }
            });
        }

        public static BadHttpRequestException NotFound(string what)
        {
            return new BadHttpRequestException($"The {what} was not found.", 404);
        }

        public static BadHttpRequestException Refused(string message)
        {
            return new BadHttpRequestException(message, 400);
        }
    }

    /// <summary>CSV text answered as text/csv rather than JSON.</summary>
    public sealed record CsvText(string Text);

    /// <summary>One request to a route: its body, the box it names, and what it pushes on the hubs.</summary>
    public sealed class Call
    {
        public Call(HttpContext http, CloudStore store, JToken body)
        {
            Http = http;
            Store = store;
            Body = body;
        }

        public HttpContext Http { get; }
        public CloudStore Store { get; }
        public JToken Body { get; }
        public BoxRecord Box { get; set; }
        public List<(bool ToMain, string Name, object Payload)> Pushes { get; } = new();

        /// <summary>This app's own address, which boxes get as their servers.</summary>
        public string Self => $"{Http.Request.Scheme}://{Http.Request.Host}";

        public T Read<T>()
        {
            return Body == null ? default : Body.ToObject<T>();
        }

        public long RouteId(string name = "id")
        {
            return long.Parse((string)Http.Request.RouteValues[name]);
        }

        public string Query(string name)
        {
            return Http.Request.Query[name].ToString();
        }

        public void PushMain(string name, object payload)
        {
            Pushes.Add((true, name, payload));
        }

        public void PushBox(string name, object payload)
        {
            Pushes.Add((false, name, payload));
        }
    }

    /// <summary>The one configured account and the tokens issued to it.</summary>
    public sealed class TokenIssuer
    {
        private readonly IConfiguration _config;
        private readonly ConcurrentDictionary<string, DateTime> _accessTokens = new();
        private readonly ConcurrentDictionary<string, string> _refreshTokens = new();

        public TokenIssuer(IConfiguration config)
        {
            _config = config;
        }

        private string Account(string key) => _config["Account:" + key];

        public object UserInfo => new Dictionary<string, string>
        {
            ["sub"] = Account("UserName"),
            ["name"] = Account("UserName"),
            ["client_id"] = Account("ClientId"),
        };

        public bool Accepts(string token)
        {
            return !string.IsNullOrEmpty(token) && _accessTokens.TryGetValue(token, out var expires) && DateTime.UtcNow < expires;
        }

        public (int, object) Issue(IFormCollection form)
        {
            if (form["client_id"] != Account("ClientId") || form["client_secret"] != Account("ClientSecret"))
            {
                return (400, new { error = "invalid_client", error_description = "Unknown client or wrong client secret." });
            }
            bool withRefresh;
            switch (form["grant_type"].ToString())
            {
                case "client_credentials":
                    withRefresh = false;
                    break;
                case "password":
                    if (form["username"] != Account("UserName") || form["password"] != Account("Password"))
                    {
                        return (400, new { error = "invalid_grant", error_description = "Wrong user name or password." });
                    }
                    withRefresh = true;
                    break;
                case "refresh_token":
                    if (!_refreshTokens.TryRemove(form["refresh_token"].ToString(), out _))
                    {
                        return (400, new { error = "invalid_grant", error_description = "Unknown refresh token." });
                    }
                    withRefresh = true;
                    break;
                default:
                    return (400, new { error = "unsupported_grant_type", error_description = "Unsupported grant type." });
            }
            var lifetime = _config.GetValue("Token:LifetimeSeconds", 3600);
            var access = Guid.NewGuid().ToString("N");
            _accessTokens[access] = DateTime.UtcNow.AddSeconds(lifetime);
            string refresh = null;
            if (withRefresh)
            {
                refresh = Guid.NewGuid().ToString("N");
                _refreshTokens[refresh] = access;
            }
            return (200, new { access_token = access, token_type = "Bearer", expires_in = lifetime, refresh_token = refresh });
        }
    }

    /// <summary>Open hub connections, so /stub/hubs/drop can cut them as a lost network would.</summary>
    public sealed class HubConnections
    {
        public ConcurrentDictionary<string, HubCallerContext> Open { get; } = new();
    }

    public abstract class TrackedHub : Hub
    {
        private readonly HubConnections _connections;

        protected TrackedHub(HubConnections connections)
        {
            _connections = connections;
        }

        public override Task OnConnectedAsync()
        {
            _connections.Open[Context.ConnectionId] = Context;
            return base.OnConnectedAsync();
        }

        public override Task OnDisconnectedAsync(Exception exception)
        {
            _connections.Open.TryRemove(Context.ConnectionId, out _);
            return base.OnDisconnectedAsync(exception);
        }

        /// <summary>Answers a client's heartbeat.</summary>
        public Task Heartbeat()
        {
            return Clients.Caller.SendAsync("heartbeat");
        }
    }

    /// <summary>Account events: box connection states.</summary>
    public sealed class MainHub : TrackedHub
    {
        public MainHub(HubConnections connections) : base(connections)
        {
        }
    }

    /// <summary>Box events: values, alarms, multi-write results, location.</summary>
    public sealed class BoxHub : TrackedHub
    {
        public BoxHub(HubConnections connections) : base(connections)
        {
        }
    }
}
