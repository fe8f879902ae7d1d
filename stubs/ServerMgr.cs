// Stand-in for the game server's manager: only what the Metabolism mod patches.
using System.Runtime.CompilerServices;
using Steamworks;

public class ServerMgr
{
    /// <summary>
    /// The tags this server writes on each update.
    /// </summary>
    public static string Tags = "stand-in";

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void UpdateServerInformation()
    {
        SteamServer.GameTags = Tags;
    }
}
