/*
 * Loads the mod's metabolism settings from HarmonyConfig/Metabolism.json into a static field that
 * the patches read. LoadConfig creates the folder when needed and deserializes the file. It falls
 * back to built-in defaults when the file is missing, fails to read or parse, or yields null. The
 * default path also writes those defaults to disk as indented JSON.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using UnityEngine;

namespace Metabolism
{
    public class HarmonyConfig
    {
        /// <summary>
        /// Stays null until LoadConfig runs, and the patches dereference it directly.
        /// </summary>
        public static ConfigData Config;

        /// <summary>
        /// This is a relative path, so it resolves against the process's current working directory.
        /// </summary>
        private static readonly string Location = Path.Combine("HarmonyConfig", "Metabolism.json");

        public static void LoadConfig()
        {
            // check whether config directory exists
            if (!Directory.Exists("HarmonyConfig"))
            {
                Directory.CreateDirectory("HarmonyConfig");
            }

            // check whether config file exists
            if (!File.Exists(Location))
            {
                LoadDefaultConfig();
            }
            else
            {
                try
                {
                    Config = JsonConvert.DeserializeObject<ConfigData>(File.ReadAllText(Location));
                    // A file holding just the JSON literal null deserializes to null without
                    // throwing. It is handled like a missing file.
                    if (Config == null)
                    {
                        LoadDefaultConfig();
                    }
                }
                catch (Exception ex)
                {
                    // Any read or parse failure is logged, then the file is overwritten with
                    // default values, discarding its contents.
                    Debug.LogException(ex);
                    LoadDefaultConfig();
                }
            }
        }

        private static void LoadDefaultConfig()
        {
            Config = new ConfigData();
            // Serializing and then reparsing through JToken produces the indented text written to
            // the file.
            var output = JToken.Parse(JsonConvert.SerializeObject(Config)).ToString(Formatting.Indented);
            File.WriteAllText(Location, output);
        }

        /// <summary>
        /// Each range is read as Min to Max: Health feeds Random.Range for starting health, while
        /// Hydration and Hunger become respawn start bounds.
        /// </summary>
        public class ConfigData
        {
            public readonly MetabolismValues Health = new MetabolismValues { Min = 50, Max = 60 };
            public readonly MetabolismValues Hydration = new MetabolismValues { Min = 75, Max = 100 };
            public readonly MetabolismValues Hunger = new MetabolismValues { Min = 100, Max = 125 };
        }

        public class MetabolismValues
        {
            public float Min;
            public float Max;
        }
    }
}
