/*
 * Tracks the hero's oxygen as a 0–1 level that drains each fixed game step while a main hero
 * exists, killing the hero and raising a "NoOxygen" notification once it drops below zero. The
 * starting level can be loaded from stored data.
 */
using UnityEngine;
using UnityEngine.UI;

public class OxygenHeroBaloon : BaseBehaviour {

	public bool ignoreGlobalOxygen = true;
	public float mValue = Constants.OxygenDefaultLevel;
	public float oxygenTime = 30f;

	#region BaseBehaviour implementation

	protected override void Start () {
		base.Start ();
		// Stored levels are keyed by the previous level's number, so oxygen carries over between
		// levels.
		if (!ignoreGlobalOxygen)
			Value = AppRoot.Instance.StoreData.GetFloat ("OxygenLevel " + (AppRoot.GetCurrentLevel () - 1), Constants.OxygenDefaultLevel);
	}

	protected override void GameFixedUpdate () {
		base.GameFixedUpdate ();
		if(AppRoot.Instance.MainHero != null) {
			// With oxygenTime 30, each second drains 1/30, so a full level of 1 empties in 30
			// seconds.
			mValue -= Time.fixedDeltaTime / oxygenTime;
			if(mValue < 0) {
				AppRoot.Instance.MainHero.Die();
				ActionNotify("NoOxygen", null);
			}
		}
	}

	#endregion

	public float Value {
		get {
			return mValue;
		}
		set {
			// Writing mValue directly skips this clamp.
			mValue = Mathf.Clamp (value, 0, 1);
		}
	}
}
