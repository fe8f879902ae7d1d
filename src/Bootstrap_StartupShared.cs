/*
 * Writes a load message to the Unity log as shared server startup begins, then lets startup
 * continue unchanged.
 */
using HarmonyLib;
using UnityEngine;

namespace Metabolism
{
    [HarmonyPatch(typeof(Bootstrap), "StartupShared")]
    internal class Bootstrap_StartupShared
    {
        [HarmonyPrefix]
        static bool Prefix()
        {
            Debug.Log("[Harmony] Loaded: Metabolism by Syvelio.");
            return true;
        }
    }
}
