/*
 * Picks a random level from the saved LevelArrived value, stores it as the level to load and
 * switches the scene substate to Exiting.
 */
using UnityEngine;

public class TriggerLevelBack : TriggerBase
{
    public override void EnterAction(GameObject sender)
    {
        base.EnterAction(sender);
        
        // Reads 0 if the key was never saved.
        var playerLevel = PlayerPrefs.GetInt("LevelArrived", 0);
        AppRoot.Instance.LevelToLoad = AppRoot.Instance.GetRandomLevelName(playerLevel);
        AppRoot.Instance.SceneState.State = StateBase.ESubState.Exiting;
    }

    protected override void TimeActivated()
    {
        base.TimeActivated();

        if (!mTimerFired)
        {
            EnterAction(null);
            mTimerFired = true;
        }
    }
}
