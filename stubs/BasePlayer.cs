// Stand-in for the game server's player: only what the Metabolism mod patches and reads.
using System.Runtime.CompilerServices;
using UnityEngine;

public class BasePlayer
{
    public PlayerMetabolism metabolism = new PlayerMetabolism();

    public float health;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RespawnAt()
    {
        metabolism.hydration.value = Random.Range(metabolism.hydration.startMin, metabolism.hydration.startMax);
        metabolism.calories.value = Random.Range(metabolism.calories.startMin, metabolism.calories.startMax);
        health = StartHealth();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public float StartHealth()
    {
        return Random.Range(10f, 20f);
    }
}

public class PlayerMetabolism
{
    public MetabolismStat hydration = new MetabolismStat { startMin = 20, startMax = 30 };
    public MetabolismStat calories = new MetabolismStat { startMin = 30, startMax = 40 };
}

public class MetabolismStat
{
    public float startMin;
    public float startMax;
    public float value;
}
