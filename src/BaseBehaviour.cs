using UnityEngine;

public class BaseBehaviour : MonoBehaviour
{
	protected virtual void Start() { }

	void Update()
	{
		GameUpdate();
	}

	void FixedUpdate()
	{
		GameFixedUpdate();
	}

	protected virtual void GameUpdate() { }

	protected virtual void GameFixedUpdate() { }

	protected void ActionNotify(string action, object data)
	{
		AppRoot.Instance.OnUIAction(action, data);
	}
}
