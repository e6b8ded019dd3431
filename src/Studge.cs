/*
 * Draws its particles at sorting order 6, then destroys its game object five seconds after Start
 * through a coroutine.
 */
using UnityEngine;
using System.Collections;

public class Studge : BaseBehaviour {
	
	// Use this for initialization
	protected override void Start () {
		base.Start();
		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 6;
		StartCoroutine(WaitSeconds(5f));

	}
	
	IEnumerator WaitSeconds (float seconds) {
		yield return new WaitForSeconds(seconds);
		Destroy(gameObject); 
	}
}
