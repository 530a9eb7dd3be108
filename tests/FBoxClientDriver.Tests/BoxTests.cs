/*
 * Covers box management through the client: box groups, and registering, batch-listing, renaming,
 * moving and unregistering boxes. It also covers ownership checks and what the cloud learns from
 * box reports sent through Cloud.Feed, such as state, box type, network type, location and the
 * connection log. Tests that need no preset box build a plain client and call Start on it before
 * making any request.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using FBoxClientDriver.Contract;
using FBoxClientDriver.Contract.Entity;
using Xunit;

namespace FBoxClientDriver.Tests
{
    public class BoxTests
    {
        [Fact]
        public async Task BoxGroupsRoundTrip()
        {
            await using var cloud = await Cloud.Start();
            using var client = cloud.Client();
            await client.Start();
            // AddBoxGroup returns the new group's uid, which the update, register and change calls
            // below use.
            var first = await client.AddBoxGroup(new AddBoxGroupArgs("first"));
            var second = await client.AddBoxGroup(new AddBoxGroupArgs("second"));
            await client.UpdateBoxGroup(new UpdateBoxGroupArgs { Uid = second, Name = "renamed" });
            // This overload takes the group uid first. The four-string form in the next test names
            // the group instead.
            await client.RegisterBox(new RegisterBoxArgs(first, "pw", "B1", "one"));
            await client.ChangeBoxGroup(new ChangeBoxGroupArgs("B1", second));

            var group = await client.GetBoxGroup(new GetBoxGroupArgs(second));
            Assert.Equal(("renamed", "B1", "one"), (group.Name, group.Boxes.Single().BoxNo, group.Boxes.Single().Alias));
            Assert.Equal(new[] { "first", "renamed" }, (await client.GetBoxGroups()).Select(g => g.Name));

            // Moving B1 left 'second' non-empty, so removing it fails, while the now-empty 'first'
            // can be removed.
            var error = await Assert.ThrowsAsync<HttpRequestException>(() => client.RemoveBoxGroup(new RemoveBoxGroupArgs(second)));
            Assert.Equal("The box group still holds boxes.", error.Message);
            await client.RemoveBoxGroup(new RemoveBoxGroupArgs(first));
            Assert.Equal(new[] { "renamed" }, (await client.GetBoxGroups()).Select(g => g.Name));
            // A removed group can no longer be fetched.
            await Assert.ThrowsAsync<HttpRequestException>(() => client.GetBoxGroup(new GetBoxGroupArgs(first)));
        }

        [Fact]
        public async Task RegisterUpdateAndUnregisterBoxes()
        {
            await using var cloud = await Cloud.Start();
            using var client = cloud.Client();
            await client.Start();
            var id = await client.RegisterBox(new RegisterBoxArgs("B1", "pw", "one", "g"));
            // Batch listing puts B2 in 'g' and B3 in 'h'.
            await client.BatchBoxList(new BatchBoxListArgs(new[]
            {
                new BatchBox { BoxNo = "B2", Alias = "two", GroupName = "g" },
                new BatchBox { BoxNo = "B3", Alias = "three", GroupName = "h" },
            }));
            await client.UpdateBox(new UpdateBoxArgs { BoxNo = "B1", Alias = "first" });
            // UpdateBoxAlias also moves B2 into group 'h', which is checked below.
            await client.UpdateBoxAlias(new UpdateBoxArgsV2 { BoxNo = "B2", Alias = "second", GroupName = "h" });
            await client.UnregisterBoxV2(new UnregisterBoxArgs("B3"));

            // B3 is gone after unregistering, and the rest come back in registration order.
            var boxes = await client.GetBoxs();
            Assert.Equal(new[] { ("B1", "first"), ("B2", "second") }, boxes.Select(b => (b.BoxNo, b.Alias)));
            var b1 = boxes[0];
            Assert.Equal((id, true), (b1.BoxId, b1.Owned));
            // ApiBaseUrl is the cloud url with a trailing slash.
            Assert.Equal(cloud.Url + "/", b1.ApiBaseUrl);
            Assert.Equal(new[] { "B2" }, (await client.GetBoxGroups()).Single(g => g.Name == "h").Boxes.Select(b => b.BoxNo));
            await client.UnregisterBoxV2(new UnregisterBoxArgs("B2"));
            // An unregistered box can be registered again, while registering the still-registered
            // B1 fails.
            await client.RegisterBox(new RegisterBoxArgs("B2", "pw", "two again", "g"));
            await client.RebootBox(new BoxArgs("B2"));
            await Assert.ThrowsAsync<HttpRequestException>(() => client.RegisterBox(new RegisterBoxArgs("B1", "pw", "again", "g")));
        }

        [Fact]
        public async Task OwnershipFollowsTheOwnerChange()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            Assert.True(await client.CheckBoxIsBelongs(new BoxArgs("B1")));
            // After the owner changes, the box no longer belongs to this account. An unknown box
            // gives false rather than an error.
            await client.ChangeBoxOwner(new ChangeBoxOwnerArgsV2("B1", "somebody-else"));
            Assert.False(await client.CheckBoxIsBelongs(new BoxArgs("B1")));
            Assert.False(await client.CheckBoxIsBelongs(new BoxArgs("unknown")));
        }

        [Fact]
        public async Task BoxLevelCallsFindNewBoxesAndRefuseUnknownOnes()
        {
            await using var cloud = await Cloud.Start();
            using var client = cloud.Client();
            await client.Start();
            // LATE is registered through a separate client, which is disposed before the first
            // client asks about it.
            using (var other = cloud.Client())
            {
                await other.Start();
                await other.RegisterBox(new RegisterBoxArgs("LATE", "pw", "late", "g"));
            }
            // The reported numeric fields read back as Mini and Wifi in the assertions below.
            await cloud.Feed("state", "[{\"boxNo\":\"LATE\",\"state\":1,\"net\":4,\"boxType\":1}]");
            Assert.Equal(BoxTypes.Mini, await client.GetBoxType(new BoxArgs("LATE")));
            Assert.Equal(NetworkTypes.Wifi, (await client.GetBoxs()).Single(b => b.BoxNo == "LATE").NetworkType);
            await client.RebootBox(new BoxArgs("LATE"));
            // An unknown box fails in the client with an ArgumentException naming it, not with an
            // HTTP error.
            var error = await Assert.ThrowsAsync<ArgumentException>(() => client.GetBoxType(new BoxArgs("NOPE")));
            Assert.Contains("NOPE", error.Message);
        }

        [Fact]
        public async Task LocationsAndStateLogComeFromWhatBoxesReport()
        {
            await using var cloud = await Cloud.Start();
            using var client = await cloud.ClientWithBox("B1");
            await client.RegisterBox(new RegisterBoxArgs("B2", "pw", "two", "g"));
            await cloud.Feed("boxes/B1/location", "{\"latitude\":31.2,\"longitude\":121.5,\"radius\":30,\"address\":\"Dock 4\"}");
            await cloud.Feed("state", "[{\"boxNo\":\"B1\",\"state\":1,\"t\":1000},{\"boxNo\":\"B1\",\"state\":3,\"t\":2000},{\"boxNo\":\"B1\",\"state\":1,\"t\":3000},{\"boxNo\":\"B2\",\"state\":1,\"t\":1500}]");

            // Only B1 reported a location, so asking for B1 and B2 yields one entry.
            var location = Assert.Single(await client.GetBoxLocations(new GetLocationArgs(new[] { "B1", "B2" })));
            Assert.Equal(("B1", 31.2, 121.5, 30, "Dock 4"), (location.BoxNo, location.Latitude, location.Longitude, location.Radius, location.Address));

            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // The 1.5 to 10 s window with limit 5 for B1 skips B1's 1000 ms event and every B2
            // event. As asserted, state 3 reads as Disconnected and state 1 as Connected.
            var log = await client.GetBoxStateLog(epoch.AddSeconds(1.5), epoch.AddSeconds(10), 5, "B1");
            Assert.Equal(new[] { (2000.0, BoxEvent.Disconnected), (3000.0, BoxEvent.Connected) }, log.Select(l => ((l.Timestamp - epoch).TotalMilliseconds, l.BoxEvent)));
            // Limit 1 caps the same box's log at a single entry.
            Assert.Single(await client.GetBoxStateLog(epoch, epoch.AddSeconds(10), 1, "B1"));
        }
    }
}
