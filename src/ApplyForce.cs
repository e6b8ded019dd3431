using UnityEngine;

public class ApplyForce : BaseBehaviour
{
	// Force to apply to front for rolling
	public Vector3 force = new Vector3(0, 0, 1000f);
	
	protected override void GameUpdate ()
	{
		base.GameUpdate();
		
		// Scaling by deltaTime keeps the push per second independent of frame rate.
		GetComponent<Rigidbody>().AddForce(force * Time.deltaTime);	
	}
}
