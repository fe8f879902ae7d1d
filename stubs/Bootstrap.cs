// Stand-in for the game server's startup: only what the Metabolism mod patches.
using System.Runtime.CompilerServices;
using UnityEngine;

public class Bootstrap
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StartupShared()
    {
        Debug.Log("Server startup: shared systems started.");
    }
}
