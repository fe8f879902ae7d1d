// Stand-in for the game server's Harmony mod loading: the hooks a mod implements, and a loader
// that does the server's part of loading a mod.
using System;
using System.Linq;
using System.Reflection;
using HarmonyLib;

public interface IHarmonyModHooks
{
    void OnLoaded(OnHarmonyModLoadedArgs args);

    void OnUnloaded(OnHarmonyModUnloadedArgs args);
}

public class OnHarmonyModLoadedArgs
{
}

public class OnHarmonyModUnloadedArgs
{
}

public static class HarmonyModLoader
{
    /// <summary>
    /// Loads the mod's DLL, creates each of its hooks classes and calls OnLoaded, then applies
    /// its patches.
    /// </summary>
    public static void Load(string path)
    {
        var assembly = Assembly.LoadFrom(path);
        foreach (var type in assembly.GetTypes().Where(t => typeof(IHarmonyModHooks).IsAssignableFrom(t) && !t.IsAbstract))
        {
            ((IHarmonyModHooks)Activator.CreateInstance(type)).OnLoaded(new OnHarmonyModLoadedArgs());
        }
        new Harmony(assembly.GetName().Name).PatchAll(assembly);
    }
}
