using UnityEngine;

public class Explosive : BaseBehaviour
{
	public GameObject explosion;

	protected void MakeExplosion()
	{
		explosion.SetActive(true);
	}

	protected void DestroyHero()
	{
		AppRoot.Instance.MainHero?.Die();
	}

	protected void DestroyElectrics()
	{
		if (AppRoot.Instance.HeroRobot != null)
			AppRoot.Instance.HeroRobot.State = RobotController.EState.NoEnergy;
	}
}
