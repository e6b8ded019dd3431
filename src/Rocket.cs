/*
 * When it collides, it runs its inherited explosion and destroy steps, then removes itself.
 */
using UnityEngine;

public class Rocket : Explosive {
	void OnCollisionEnter (Collision collision) {
		MakeExplosion();
		DestroyHero();
		DestroyElectrics();
		Destroy(gameObject);
	}
}
