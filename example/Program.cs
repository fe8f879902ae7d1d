using System;
using System.IO;
using Steamworks;

// Does the game server's part: loads the built mod's DLL, then runs the patched methods.
HarmonyModLoader.Load(Path.Combine(AppContext.BaseDirectory, "Metabolism.dll"));
Bootstrap.StartupShared();
ServerMgr.UpdateServerInformation();
Console.WriteLine($"Game tags: {SteamServer.GameTags}");
for (var i = 1; i <= 3; i++)
{
    var player = new BasePlayer();
    player.RespawnAt();
    Console.WriteLine($"Player {i}: health {player.health:F1}, hydration {player.metabolism.hydration.value:F1}, calories {player.metabolism.calories.value:F1}");
}
