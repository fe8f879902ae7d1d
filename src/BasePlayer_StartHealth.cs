/*
 * Replaces the game's starting health with a random float between the configured health Min and
 * Max, for example 50 to 60 by default.
 */
using HarmonyLib;
using UnityEngine;

namespace Metabolism
{
    [HarmonyPatch(typeof(BasePlayer), "StartHealth")]
    internal static class BasePlayer_StartHealth
    {
        [HarmonyPrefix]
        private static bool Prefix(ref float __result)
        {
            __result = Random.Range(HarmonyConfig.Config.Health.Min, HarmonyConfig.Config.Health.Max);
            // Returning false skips the original method, so the caller receives this __result.
            return false;
        }
    }
}
