namespace FBoxClientDriver.Stubs.GatewayCloud
{
    public static partial class GatewayCloudApp
    {
        private static void MapHistory(WebApplication app) { }
        private static void MapTags(WebApplication app) { }
        private static void MapMacros(WebApplication app) { }
        private static void MapSettings(WebApplication app) { }
    }
}
