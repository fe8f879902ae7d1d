// Stand-in for Steam's game server: only the tags the Metabolism mod reads and writes.
namespace Steamworks
{
    public static class SteamServer
    {
        public static string GameTags { get; set; }
    }
}
