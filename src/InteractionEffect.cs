/*
 * Destroys its own game object once its particle system and its audio clip would both have
 * finished, by scheduling SelfDestroy after whichever duration is longer.
 */
using UnityEngine;

public class InteractionEffect : BaseBehaviour
{
    // Base init
    protected override void Start()
    {
        base.Start();

        // A missing component leaves its time at zero, so with neither component present the
        // object is destroyed almost at once.
        float particleTime = 0;
        float audioTime = 0;

        if (GetComponent<ParticleSystem>() != null)
        {
            particleTime = GetComponent<ParticleSystem>().main.duration;
        }

        if (GetComponent<AudioSource>() != null)
        {
            audioTime = GetComponent<AudioSource>().clip.length;
        }

        // Wait for the longer time to end particles and audio
        if (particleTime > audioTime)
        {
            Invoke("SelfDestroy", particleTime);
        }
        else
        {
            Invoke("SelfDestroy", audioTime);
        }
    }

    protected void SelfDestroy()
    {
        Destroy(gameObject);
    }
}
