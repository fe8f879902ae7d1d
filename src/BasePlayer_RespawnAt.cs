/*
 * Before each player respawn, copies the configured hydration and hunger ranges into the player's
 * metabolism start bounds. The game's own respawn then runs unchanged.
 */
using HarmonyLib;

namespace Metabolism
{
    [HarmonyPatch(typeof(BasePlayer), "RespawnAt")]
    internal class BasePlayer_RespawnAt
    {
        [HarmonyPrefix]
        static bool Prefix(ref BasePlayer __instance)
        {
            __instance.metabolism.hydration.startMin = HarmonyConfig.Config.Hydration.Min;
            __instance.metabolism.hydration.startMax = HarmonyConfig.Config.Hydration.Max;
            __instance.metabolism.calories.startMin = HarmonyConfig.Config.Hunger.Min;
            __instance.metabolism.calories.startMax = HarmonyConfig.Config.Hunger.Max;
            // Returning true lets the original RespawnAt run after these bounds are set.
            // HarmonyConfig.Config must already be loaded.
            return true;
        }
    }
}
