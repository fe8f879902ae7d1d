/*
 * Loads the metabolism configuration when the mod loads; unloading does nothing.
 */
namespace Metabolism
{
    class HarmonyHooks : IHarmonyModHooks
    {
        public void OnLoaded(OnHarmonyModLoadedArgs args)
        {
            HarmonyConfig.LoadConfig();
        }

        public void OnUnloaded(OnHarmonyModUnloadedArgs args) { }
    }
}
