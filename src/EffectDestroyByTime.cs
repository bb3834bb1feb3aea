/*
 * Destroys its GameObject after the slowest child particle system finishes: the largest start
 * delay plus lifetime, plus half a second. For example, a delay of 0.5 and a lifetime of 2 give
 * 2.5, so destruction comes after 3 seconds.
 */
using UnityEngine;

public class EffectDestroyByTime : MonoBehaviour
{
    private float effectPlayTime;
	
	public void AutoDestroyEffect()
    {
        ParticleSystem[] particles = GetComponentsInChildren<ParticleSystem>();
        // With no particle systems, the object is never scheduled for destruction.
        if (particles == null || particles.Length <= 0)
            return;

        for (int i = 0; i < particles.Length; i++)
        {
            float tempTime = particles[i].main.startDelayMultiplier + particles[i].main.startLifetimeMultiplier;
            if (tempTime > effectPlayTime)
            {
                effectPlayTime = tempTime;
            }
        }

        Destroy(gameObject, effectPlayTime + 0.5f);
    }
}
