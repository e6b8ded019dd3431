using UnityEngine;
using UnityEngine.SceneManagement;

public class AppRoot : MonoBehaviour
{
	public static AppRoot Instance;
	public Hero MainHero;
	public RobotController HeroRobot;
	public StateBase SceneState;
	public string LevelToLoad;
	public StoreData StoreData = new StoreData();
	public event HumanIteractionHandler OnHumanIteract;

	void Awake()
	{
		Instance = this;
		HeroRobot = FindObjectOfType<RobotController>();
		var state = new StateEnd();
		if (state.Name == SceneManager.GetActiveScene().name)
		{
			SceneState = state;
			state.Awake();
		}
	}

	void Update()
	{
		if (Input.GetMouseButtonDown(0))
			OnHumanIteract?.Invoke(this, new HumanIteractionArgs(HumanIteractionArgs.EIteractionType.OnMouseDown, Input.mousePosition));

		if (SceneState?.State == StateBase.ESubState.Exiting)
			SceneManager.LoadScene(LevelToLoad);
	}

	public void OnUIAction(string sender, object data)
	{
		SceneState.OnUIAction(sender, data);
	}

	public string GetRandomLevelName(int playerLevel)
	{
		return "level" + Random.Range(1, Mathf.Max(playerLevel, 1) + 1);
	}

	public static int GetCurrentLevel()
	{
		var name = SceneManager.GetActiveScene().name;
		return name.StartsWith("level") && int.TryParse(name.Substring(5), out var level) ? level : 0;
	}
}
