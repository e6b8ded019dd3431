using UnityEngine;

public class Hero
{
	public HeroController HeroControllerComponent;

	public void Awake()
	{
		HeroControllerComponent = GameObject.Find("Hero").GetComponent<HeroController>();
	}

	public void Die()
	{
		Object.Destroy(HeroControllerComponent.gameObject);
		AppRoot.Instance.MainHero = null;
	}
}
