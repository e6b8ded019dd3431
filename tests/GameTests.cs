using System.Numerics;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
	Collider hero, robot;
	static AppRoot App => AppRoot.Instance;

	void Scene()
	{
		SceneManager.LoadScene("end");
		hero = Add<Collider>("Hero");
		Add<HeroController>("Hero");
		robot = Add<Collider>("Robot");
		Add<RobotController>("Robot");
		Add<AppRoot>("AppRoot");
	}

	static T Add<T>(string name) where T : Component, new() => (GameObject.Find(name) ?? new GameObject(name)).AddComponent<T>();

	static GameObject Trap<T>(float timerInterval = 0) where T : TriggerBase, new()
	{
		Add<Collider>("Trap");
		Add<T>("Trap").timerInterval = timerInterval;
		Engine.Frame();
		return GameObject.Find("Trap");
	}

	static void Play(float seconds)
	{
		for (var end = Time.time + seconds - Time.deltaTime / 2; Time.time < end;)
			Engine.Frame();
	}

	static void Click(float x, float y)
	{
		Input.mousePosition = new Vector2(x, y);
		Input.mouseDown = true;
		Engine.Frame();
	}

	class RecordingState : StateBase
	{
		public string Heard;
		public override string Name => "end";
		public override void OnUIAction(string sender, object data) => Heard = sender;
	}

	[Fact]
	public void ApplyForcePushesEveryFrameByDeltaTime()
	{
		Scene();
		var body = Add<Rigidbody>("Ball");
		Add<ApplyForce>("Ball");
		Play(0.04f);
		Assert.Equal(40, body.force.Z, 3);
	}

	[Theory]
	[InlineData(2f, 1f)]
	[InlineData(1f, 2f)]
	[InlineData(0f, 0f)]
	public void InteractionEffectLastsTheLongerOfParticlesAndAudio(float particleTime, float audioTime)
	{
		Scene();
		if (particleTime > 0)
			Add<ParticleSystem>("Effect").main.duration = particleTime;
		if (audioTime > 0)
			Add<AudioSource>("Effect").clip = new AudioClip { length = audioTime };
		Add<InteractionEffect>("Effect");
		Play(1.9f);
		Assert.Equal(particleTime == 0, GameObject.Find("Effect") == null);
		Play(0.2f);
		Assert.Null(GameObject.Find("Effect"));
	}

	[Fact]
	public void InteractionEffectDelayedPlaysAfterTheDelayAndGoesWhenTheClipEnds()
	{
		Scene();
		var audio = Add<AudioSource>("Effect");
		audio.clip = new AudioClip { length = 1 };
		Add<InteractionEffectDelayed>("Effect").delayTime = 0.5f;
		Play(1.4f);
		Assert.True(audio.isPlaying);
		Assert.NotNull(GameObject.Find("Effect"));
		Play(0.2f);
		Assert.Null(GameObject.Find("Effect"));
	}

	[Fact]
	public void OxygenSavedForThePreviousLevelRunsOutThenTheHeroDies()
	{
		PlayerPrefs.SetFloat("OxygenLevel -1", 0.5f);
		Scene();
		var balloon = Add<OxygenHeroBaloon>("Balloon");
		balloon.ignoreGlobalOxygen = false;
		balloon.oxygenTime = 1;
		Engine.Frame();
		var state = new RecordingState();
		App.SceneState = state;
		Play(0.4f);
		Assert.NotNull(App.MainHero);
		Play(0.2f);
		Assert.Null(App.MainHero);
		Assert.Equal("NoOxygen", state.Heard);
	}

	[Fact]
	public void RocketExplodesKillsTheHeroAndDrainsTheRobot()
	{
		Scene();
		var explosion = new GameObject("Explosion");
		explosion.SetActive(false);
		Add<Rocket>("Rocket").explosion = explosion;
		Engine.Frame();
		GameObject.Find("Rocket").SendMessage("OnCollisionEnter", new Collision());
		Engine.Frame();
		Assert.True(explosion.activeSelf);
		Assert.Null(App.MainHero);
		Assert.Equal(RobotController.EState.NoEnergy, App.HeroRobot.State);
		Assert.Null(GameObject.Find("Rocket"));
	}

	[Fact]
	public void SetSortingLayerSetsTheRenderersLayer()
	{
		Scene();
		var renderer = Add<Renderer>("Sprite");
		Add<SetSortingLayer>("Sprite").sortingLayerName = "Front";
		Engine.Frame();
		Assert.Equal("Front", renderer.sortingLayerName);
	}

	[Fact]
	public void StudgeDrawsAboveAndIsGoneAfterFiveSeconds()
	{
		Scene();
		Add<ParticleSystem>("Studge");
		var renderer = Add<Renderer>("Studge");
		Add<Studge>("Studge");
		Play(4.9f);
		Assert.Equal(6, renderer.sortingOrder);
		Assert.NotNull(GameObject.Find("Studge"));
		Play(0.2f);
		Assert.Null(GameObject.Find("Studge"));
	}

	[Theory]
	[InlineData(1920, 1080, 1280)]
	[InlineData(2560, 1440, 1280)]
	[InlineData(1024, 768, 1024)]
	public void SplashLowersOnlyTheTwoLargeSizesThenLoadsTheMenu(int width, int height, int expectedWidth)
	{
		SceneManager.LoadScene("splash");
		Screen.width = width;
		Screen.height = height;
		Screen.fullScreen = false;
		var splash = Add<Splash>("Splash");
		Engine.Frame();
		Assert.Equal(expectedWidth, Screen.width);
		Assert.Equal(width != expectedWidth, Screen.fullScreen);
		splash.LoadMenu();
		Assert.Equal("start", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void EndSceneClicksPushBodiesAndReplayLoadsStart()
	{
		Scene();
		var body = Add<Rigidbody>("Box");
		Add<Collider>("Box").center = new Vector3(5, 5, 0);
		Add<Collider>("btn_Replay").center = new Vector3(8, 8, 0);
		Click(20, 20);
		Assert.Equal(Vector3.Zero, body.force);
		Click(5, 5);
		Assert.NotEqual(Vector3.Zero, body.force);
		Click(8, 8);
		Assert.Equal("start", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void TriggerDieKillsAListedActivatorOnly()
	{
		Scene();
		var trap = Trap<TriggerDie>();
		trap.SendMessage("OnTriggerEnter", robot);
		Assert.NotNull(App.MainHero);
		trap.SendMessage("OnTriggerEnter", hero);
		Assert.Null(App.MainHero);
	}

	[Fact]
	public void TrapTimersKillTheHeroAndTickOnWithoutHim()
	{
		TimerKillsTheHero<TriggerDie>();
		TimerKillsTheHero<TriggerPoison>();
	}

	void TimerKillsTheHero<T>() where T : TriggerBase, new()
	{
		Scene();
		Trap<T>(0.5f);
		Play(0.4f);
		Assert.NotNull(App.MainHero);
		Play(0.6f);
		Assert.Null(App.MainHero);
	}

	[Fact]
	public void TriggerHideHidesWhileInsideAndItsTimerHidesOnce()
	{
		Scene();
		var trap = Trap<TriggerHide>(0.5f);
		var controller = hero.GetComponent<HeroController>();
		trap.SendMessage("OnTriggerEnter", hero);
		Assert.Equal(EHideState.Hided, controller.HideState);
		trap.SendMessage("OnTriggerExit", hero);
		Assert.Equal(EHideState.Unhided, controller.HideState);
		Play(0.5f);
		Assert.Equal(EHideState.Hided, controller.HideState);
		trap.SendMessage("OnTriggerExit", hero);
		Play(0.5f);
		Assert.Equal(EHideState.Unhided, controller.HideState);
	}

	[Theory]
	[InlineData(0f)]
	[InlineData(0.5f)]
	public void TriggerLevelBackLoadsARandomLevelUpToTheSavedOne(float timerInterval)
	{
		PlayerPrefs.SetInt("LevelArrived", 3);
		Scene();
		var trap = Trap<TriggerLevelBack>(timerInterval);
		if (timerInterval == 0)
			trap.SendMessage("OnTriggerEnter", hero);
		Play(0.6f);
		Assert.Matches("^level[1-3]$", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void TriggerPoisonKillsTheHeroDrainsTheRobotAndFiresOnce()
	{
		Scene();
		var trap = Trap<TriggerPoison>();
		trap.SendMessage("OnTriggerEnter", robot);
		Assert.Equal(RobotController.EState.Working, App.HeroRobot.State);
		var poison = trap.GetComponent<TriggerPoison>();
		poison.activatorNames = new[] { "Hero", "Robot" };
		trap.SendMessage("OnTriggerEnter", robot);
		Assert.Equal(RobotController.EState.NoEnergy, App.HeroRobot.State);
		poison.isOnceFire = true;
		trap.SendMessage("OnTriggerEnter", hero);
		Assert.Null(App.MainHero);
		Assert.False(trap.GetComponent<Collider>().enabled);
	}
}
