using System;
using System.IO;
using Steamworks;
using Xunit;

namespace Metabolism.Tests
{
    /// <summary>
    /// Loads the mod once, through the stand-in server's loader, in an empty temporary folder.
    /// </summary>
    public class LoadedMod : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public readonly string WrittenOnLoad;

        public LoadedMod()
        {
            Directory.CreateDirectory(Folder);
            // Without this, the relative ConfigFile path would resolve against the directory the
            // test run started in.
            Directory.SetCurrentDirectory(Folder);
            // The loader runs the mod assembly's OnLoaded hooks and then PatchAll on it.
            HarmonyModLoader.Load(typeof(HarmonyConfig).Assembly.Location);
            WrittenOnLoad = File.ReadAllText(JobTests.ConfigFile);
        }

        public void Dispose()
        {
            // Recursive, because loading leaves a HarmonyConfig subfolder with the config file
            // inside it.
            Directory.Delete(Folder, true);
        }
    }

    /// <summary>
    /// One class, so the tests that share the current folder, the config and the console run one
    /// at a time.
    /// </summary>
    public class JobTests : IClassFixture<LoadedMod>
    {
        public static readonly string ConfigFile = Path.Combine("HarmonyConfig", "Metabolism.json");

        private const string Defaults = """
            {
              "Health": {
                "Min": 50.0,
                "Max": 60.0
              },
              "Hydration": {
                "Min": 75.0,
                "Max": 100.0
              },
              "Hunger": {
                "Min": 100.0,
                "Max": 125.0
              }
            }
            """;

        private readonly LoadedMod mod;

        public JobTests(LoadedMod mod)
        {
            this.mod = mod;
        }

        private static void UseConfig(string json)
        {
            File.WriteAllText(ConfigFile, json);
            HarmonyConfig.LoadConfig();
        }

        /// <summary>
        /// Both streams go to one writer because the stub's Debug.LogException writes to
        /// Console.Error. The finally block restores them even if the action throws, and the \n
        /// endings keep the expected strings the same on every platform.
        /// </summary>
        private static string Capture(Action action)
        {
            var writer = new StringWriter();
            var (output, error) = (Console.Out, Console.Error);
            Console.SetOut(writer);
            Console.SetError(writer);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(output);
                Console.SetError(error);
            }
            return writer.ToString().ReplaceLineEndings("\n");
        }

        [Fact]
        public void LoadingInAnEmptyFolderWritesTheDefaultsIndented()
        {
            Assert.Equal(Defaults.ReplaceLineEndings(), mod.WrittenOnLoad.ReplaceLineEndings());
        }

        /// <summary>
        /// An empty expected log is contained in any output, so the first case checks only the
        /// rewrite. The values 50 and 125 come from Defaults.
        /// </summary>
        [Theory]
        [InlineData("", "")]
        [InlineData("{ \"Health\": { \"Min\": 80, ", "Exception")]
        public void EmptyOrBrokenFileIsRewrittenWithTheDefaults(string text, string logged)
        {
            Assert.Contains(logged, Capture(() => UseConfig(text)));
            Assert.Equal(Defaults.ReplaceLineEndings(), File.ReadAllText(ConfigFile).ReplaceLineEndings());
            Assert.Equal(50, HarmonyConfig.Config.Health.Min);
            Assert.Equal(125, HarmonyConfig.Config.Hunger.Max);
        }

        [Fact]
        public void StartupLogsTheLoadedLineAndGoesOn()
        {
            // The mod's line must come before the stub's own line, so the patch's output precedes
            // the original body.
            Assert.Equal("[Harmony] Loaded: Metabolism by Syvelio.\nServer startup: shared systems started.\n",
                Capture(Bootstrap.StartupShared));
        }

        [Fact]
        public void StartHealthIsInTheConfiguredRangeFromTheFile()
        {
            // The stub alone returns 10 to 20, so a value from 80 to 90 shows the patch takes the
            // result from the file.
            UseConfig("{ \"Health\": { \"Min\": 80, \"Max\": 90 } }");
            Assert.InRange(new BasePlayer().StartHealth(), 80, 90);
        }

        [Fact]
        public void RespawnPicksHydrationAndCaloriesFromTheConfiguredRanges()
        {
            UseConfig("{ \"Hydration\": { \"Min\": 200, \"Max\": 210 }, \"Hunger\": { \"Min\": 300, \"Max\": 310 } }");
            var player = new BasePlayer();
            player.RespawnAt();
            // The stub's ranges are 20 to 30 and 30 to 40, so these asserts show the configured
            // ranges replace them, with Hunger setting calories.
            Assert.Equal((200f, 210f), (player.metabolism.hydration.startMin, player.metabolism.hydration.startMax));
            Assert.Equal((300f, 310f), (player.metabolism.calories.startMin, player.metabolism.calories.startMax));
            Assert.InRange(player.metabolism.hydration.value, 200, 210);
            Assert.InRange(player.metabolism.calories.value, 300, 310);
        }

        [Fact]
        public void ServerInformationTagsGetModdedOnceAndErrorsAreLogged()
        {
            ServerMgr.Tags = "stand-in";
            ServerMgr.UpdateServerInformation();
            // The second case already contains modded, so nothing is appended a second time.
            Assert.Equal("stand-in,modded", SteamServer.GameTags);

            ServerMgr.Tags = "stand-in,modded,pve";
            ServerMgr.UpdateServerInformation();
            Assert.Equal("stand-in,modded,pve", SteamServer.GameTags);

            ServerMgr.Tags = null;
            // The call must not throw here, or Capture would rethrow and this assertion would
            // never run, so the exception has to be logged instead.
            Assert.Contains("NullReferenceException", Capture(ServerMgr.UpdateServerInformation));
        }
    }
}
