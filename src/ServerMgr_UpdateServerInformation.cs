/*
 * After each server information update, appends ",modded" to the Steam server's game tags if it is
 * not already there. It reaches the static GameTags property through reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using HarmonyLib;
using UnityEngine;

namespace Metabolism
{
    [HarmonyPatch(typeof(ServerMgr), "UpdateServerInformation")]
    internal class ServerMgr_UpdateServerInformation
    {
        [HarmonyPostfix]
        internal static void Postfix()
        {
            try
            {
                var gameTags = GetGameTags();
                // This check stops the tag being appended on every update; for example, "a,b"
                // becomes "a,b,modded" once and then stays.
                if (!gameTags.Contains(",modded"))
                {
                    SetGameTags(gameTags + ",modded");
                }
            }
            catch (Exception ex)
            {
                // Errors are logged here and not rethrown into the patched method.
                Debug.LogException(ex);
            }
        }

        /// <summary>
        /// Looked up by type name once, and static, so the getter and setter are invoked with a
        /// null target.
        /// </summary>
        private static readonly PropertyInfo GameTags = AccessTools.TypeByName("Steamworks.SteamServer").GetProperty("GameTags", BindingFlags.Static | BindingFlags.Public);

        private static string GetGameTags()
        {
            return GameTags.GetValue(null) as string;
        }

        private static void SetGameTags(string value)
        {
            GameTags.SetValue(null, value);
        }
    }
}
