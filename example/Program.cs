using System;
using System.Linq;
using System.Threading.Tasks;
using FBoxClientDriver;
using FBoxClientDriver.Contract;

namespace Example
{
    /// <summary>
    /// Usage: dotnet run --project example -- SERVER USER PASSWORD CLIENT_ID CLIENT_SECRET
    /// </summary>
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.Error.WriteLine("usage: example SERVER USER PASSWORD CLIENT_ID CLIENT_SECRET");
                return 2;
            }
            var credentials = new Credentials { UserName = args[1], Password = args[2], ClientId = args[3], ClientSecret = args[4] };
            using (var client = new FBoxClientManager(args[0], args[0], credentials))
            {
                await client.Start();
                var groupId = await client.AddBoxGroup(new AddBoxGroupArgs("Plant " + DateTime.UtcNow.Ticks));
                var suffix = groupId.ToString();
                await client.RegisterBox(new RegisterBoxArgs(groupId, "box-password", "BOX-A" + suffix, "Line A"));
                await client.RegisterBox(new RegisterBoxArgs(groupId, "box-password", "BOX-B" + suffix, "Line B"));
                foreach (var group in await client.GetBoxGroups())
                {
                    Console.WriteLine($"group {group.Uid} {group.Name}");
                    foreach (var box in group.Boxes)
                    {
                        Console.WriteLine($"  box {box.BoxNo} ({box.Alias}) {box.ConnectionState} at {box.ApiBaseUrl}");
                    }
                }
            }
            return 0;
        }
    }

    /// <summary>The example's own credentials: password grant, refresh token kept in memory.</summary>
    public sealed class Credentials : ICredentialProvider, IClientCredential, IUserCredential
    {
        private string _refreshToken;

        public GrantType GrantType { get; set; } = GrantType.Password;
        public string CacheDirectory { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }

        public string GetRefreshToken() => _refreshToken;

        public void SetRefreshToken(string refreshtoken) => _refreshToken = refreshtoken;

        public IClientCredential GetClientCredential() => this;

        public IUserCredential GetUserCredential() => this;
    }
}
