using UnityEngine;

/// <summary>
/// Extension methods, so these are written as calls on a ParticleSystem instance.
/// </summary>
public static class ParticleSystemEx
{
    public static void EnableEmission(this ParticleSystem particleSystem, bool enabled)
    {
    }

    public static float GetEmissionRate(this ParticleSystem particleSystem)
    {
        return default(float);
    }

    public static void SetEmissionRate(this ParticleSystem particleSystem, float emissionRate)
    {
    }

    public static void SetPlaybackSpeed(this ParticleSystem particleSystem, float playbackSpeed)
    {
    }
}
