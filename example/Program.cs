/*
 * Runs a console demo of the client. It checks the arguments, signs in and opens the live
 * channels, then creates a box group with two boxes and prints the box list. Next it defines two
 * points on the first box, starts pushing them, writes them by id and by name, and reads them
 * back. Finally it waits so pushed values can print. The credentials class supplies the password
 * grant and keeps the refresh token the client hands it, and leaving the using block disposes the
 * client, which closes its channels.
 */
using System;
using System.Threading.Tasks;
using FBoxClientDriver;
using FBoxClientDriver.Contract;

namespace Example
{
    /// <summary>
    /// Usage: dotnet run --project example -- SERVER USER PASSWORD CLIENT_ID CLIENT_SECRET [LISTEN_SECONDS]
    /// </summary>
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            // With fewer than five arguments the program prints the usage and exits with code 2;
            // the sixth argument is optional.
            if (args.Length < 5)
            {
                Console.Error.WriteLine("usage: example SERVER USER PASSWORD CLIENT_ID CLIENT_SECRET [LISTEN_SECONDS]");
                return 2;
            }
            // LISTEN_SECONDS may be fractional, so "2.5" waits 2.5 seconds at the end; without it
            // the wait is one second.
            var listen = TimeSpan.FromSeconds(args.Length > 5 ? double.Parse(args[5]) : 1);
            var credentials = new Credentials { UserName = args[1], Password = args[2], ClientId = args[3], ClientSecret = args[4] };
            // The first argument serves as both the sign-in server address and the main server
            // address.
            using (var client = new FBoxClientManager(args[0], args[0], credentials))
            {
                // These handlers are attached before Start, so pushes that arrive while the
                // channels are opening are printed too.
                client.DataMonitorValueChanged += (_, values) =>
                {
                    foreach (var v in values)
                    {
                        Console.WriteLine($"pushed {v.BoxNo} {v.GroupName}/{v.Name} = {v.Value}");
                    }
                };
                client.BoxConnectStateChanged += (_, states) =>
                {
                    foreach (var s in states)
                    {
                        Console.WriteLine($"pushed box {s.BoxNo} is {s.NewState}");
                    }
                };
                // Start signs in if needed, then opens the main hub, then loads the box list and
                // opens one hub per box server.
                await client.Start();

                // The tick count gives each run a new group name, and the returned group id makes
                // the box numbers unique per run, for example "BOX-A" followed by that id.
                var groupId = await client.AddBoxGroup(new AddBoxGroupArgs("Plant " + DateTime.UtcNow.Ticks));
                var boxA = "BOX-A" + groupId;
                await client.RegisterBox(new RegisterBoxArgs(groupId, "box-password", boxA, "Line A"));
                await client.RegisterBox(new RegisterBoxArgs(groupId, "box-password", "BOX-B" + groupId, "Line B"));
                // GetBoxGroups reloads the list from the server, so the two boxes just registered
                // appear in it.
                foreach (var group in await client.GetBoxGroups())
                {
                    Console.WriteLine($"group {group.Uid} {group.Name}");
                    foreach (var box in group.Boxes)
                    {
                        Console.WriteLine($"  box {box.BoxNo} ({box.Alias}) {box.ConnectionState} at {box.ApiBaseUrl}");
                    }
                }

                // Reconnecting here rebuilds the box hubs from a fresh box list, so the servers of
                // the newly registered boxes get a hub.
                await client.ConnectBoxSignalR();
                var tank = await client.AddDataMonitorGroup(new AddDataMonitorGroupArgs("Tank", boxA));
                var ids = await client.AddDataMonitorPointV2(new AddDmonsArgsV2(new[] { Word(tank, "Level"), Word(tank, "Pump") }, boxA));
                await client.StartDataMonitorPoints(new DataMonitorPointsArgs(ids, boxA));
                // ids[0] is the first id the server returned; the next write addresses Pump by its
                // name and group instead of by id.
                await client.WriteValue(new DataMonitorWriteValueArgsV2(boxA, ids[0], 42, WriteValueType.AutoParse, false));
                await client.WriteValue(new DataMonitorWriteValueArgsV2(boxA, "Pump", "Tank", 1, WriteValueType.AutoParse, false));
                foreach (var entry in await client.GetDMonValue(new GetDMonValueArgs { BoxNo = boxA, Ids = ids }))
                {
                    Console.WriteLine($"value {entry.Name} = {entry.Value} ({entry.Status})");
                }
                // The wait keeps the session and its hubs open so that pushed values can print
                // before the using block disposes the client.
                await Task.Delay(listen);
            }
            return 0;
        }

        /// <summary>
        /// Every point built here differs only by group id and name; all other positional arguments
        /// are fixed, including DataType.UInt16, DataWidth.Word and PrivilegeType.ReadWrite.
        /// </summary>
        private static AddDataMonitorDefinitionV2 Word(long groupId, string name)
        {
            return new AddDataMonitorDefinitionV2(groupId, name, "plc1", 1, DataType.UInt16, 0, DataWidth.Word, 100, 0, 0,
                5, 0, "", PrivilegeType.ReadWrite, false, 0f, null, "", EncodeType.None, StringByteOrder.O12, 0, false, 0, null);
        }
    }

    /// <summary>The example's own credentials: password grant, refresh token kept in memory.</summary>
    public sealed class Credentials : ICredentialProvider, IClientCredential, IUserCredential
    {
        /// <summary>
        /// The refresh token lives only in memory: SignIn reads it before a refresh and
        /// RequestToken stores each new one here, so it lasts for this process alone.
        /// </summary>
        private string _refreshToken;

        /// <summary>
        /// With the Password grant, SignIn sends UserName and Password; any other grant sends only
        /// the client id and secret.
        /// </summary>
        public GrantType GrantType { get; set; } = GrantType.Password;
        public string CacheDirectory { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }

        public string GetRefreshToken() => _refreshToken;

        public void SetRefreshToken(string refreshtoken) => _refreshToken = refreshtoken;

        /// <summary>
        /// The same object answers both credential requests, so all four credential values come
        /// from its own properties.
        /// </summary>
        public IClientCredential GetClientCredential() => this;

        public IUserCredential GetUserCredential() => this;
    }
}
