// A stand-in for the gateway cloud, not the cloud itself: one small in-memory app that plays the
// sign-in server, the main server and the box server on the address given by --urls, for the
// library's example and tests. What only a box produces is fed in through the /stub/ routes.
FBoxClientDriver.Stubs.GatewayCloud.GatewayCloudApp.Build(args).Run();
