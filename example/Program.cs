using System;
using System.Numerics;
using UnityEngine;
using UnityEngine.SceneManagement;

SceneManager.LoadScene("end");
var hero = new GameObject("Hero").AddComponent<Collider>();
var heroController = hero.gameObject.AddComponent<HeroController>();
new GameObject("Robot").AddComponent<RobotController>();
var box = new GameObject("Box").AddComponent<Rigidbody>();
box.gameObject.AddComponent<Collider>().center = new Vector3(5, 5, 0);
box.gameObject.AddComponent<ApplyForce>();
var bush = new GameObject("Bush");
bush.AddComponent<TriggerHide>();
var trap = new GameObject("Poison");
trap.AddComponent<Collider>();
trap.AddComponent<TriggerPoison>();
new GameObject("btn_Replay").AddComponent<Collider>().center = new Vector3(8, 8, 0);
new GameObject("AppRoot").AddComponent<AppRoot>();

for (var frame = 0; frame < 50; frame++)
	Engine.Frame();
bush.SendMessage("OnTriggerEnter", hero);
Console.WriteLine("Hero in the bush: " + heroController.HideState);
Click(5, 5);
Console.WriteLine("Box pushed: " + box.force);
trap.SendMessage("OnTriggerEnter", hero);
Console.WriteLine("Hero after the poison trap: " + (AppRoot.Instance.MainHero == null ? "dead" : "alive"));
Click(8, 8);
Console.WriteLine("Scene after Replay: " + SceneManager.GetActiveScene().name);

void Click(float x, float y)
{
	Input.mousePosition = new Vector2(x, y);
	Input.mouseDown = true;
	Engine.Frame();
}
