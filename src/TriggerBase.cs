using System.Linq;
using UnityEngine;

public class TriggerBase : BaseBehaviour
{
	public string[] activatorNames = { "Hero" };
	public bool isOnceFire;
	public float timerInterval;
	protected string gameObjectName;
	protected bool mTimerFired;

	protected override void Start()
	{
		base.Start();
		gameObjectName = gameObject.name;
		if (timerInterval > 0)
			InvokeRepeating("TimeActivated", timerInterval, timerInterval);
	}

	void OnTriggerEnter(Collider other)
	{
		TriggerPointEnter(gameObject, other);
	}

	void OnTriggerExit(Collider other)
	{
		if (activatorNames.Contains(other.name))
			ExitAction(gameObject);
	}

	public virtual void TriggerPointEnter(GameObject sender, Collider other)
	{
		if (!activatorNames.Contains(other.name) || sender.name != gameObjectName) return;

		EnterAction(sender);
		if (isOnceFire)
			sender.GetComponent<Collider>().enabled = false;
	}

	public virtual void EnterAction(GameObject sender) { }

	public virtual void ExitAction(GameObject sender) { }

	protected virtual void TimeActivated() { }
}
