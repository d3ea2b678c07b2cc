/*
 * Extension methods that switch emission, read or set the emission rate multiplier, and change
 * simulation speed on a ParticleSystem through its module handles.
 */
using UnityEngine;

public static class ParticleSystemEx
{
    public static void EnableEmission(this ParticleSystem particleSystem, bool enabled)
    {
        // The modules are handles onto the system, so setting a copy changes the system.
        ParticleSystem.EmissionModule emission = particleSystem.emission;
        emission.enabled = enabled;
    }

    public static float GetEmissionRate(this ParticleSystem particleSystem)
    {
        // For a constant rate over time this multiplier is the rate itself.
        return particleSystem.emission.rateOverTimeMultiplier;
    }

    public static void SetEmissionRate(this ParticleSystem particleSystem, float emissionRate)
    {
        ParticleSystem.EmissionModule emission = particleSystem.emission;
        emission.rateOverTimeMultiplier = emissionRate;
    }

    public static void SetPlaybackSpeed(this ParticleSystem particleSystem, float playbackSpeed)
    {
        ParticleSystem.MainModule main = particleSystem.main;
        // 1 is normal speed; 2 plays the system twice as fast.
        main.simulationSpeed = playbackSpeed;
    }
}
