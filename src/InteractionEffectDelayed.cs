using UnityEngine;

public class InteractionEffectDelayed : BaseBehaviour
{
    // How long to wait for start audio
    public float delayTime = 3f;

	// Base init
	protected override void Start ()
	{
		base.Start();
        
		// Start audio after delay and destroy after audio completes
        Invoke("StartAudio", delayTime);
        // Both timers start together, so destruction lands when the clip ends: with delayTime 3
        // and a 2 s clip, after 5 s.
        Invoke("SelfDestroy", delayTime + GetComponent<AudioSource>().clip.length);
	}
	
    protected void StartAudio()
    {
        GetComponent<AudioSource>().Play();
    }

    protected void SelfDestroy()
    {
        Destroy(gameObject);
    }
	
}
