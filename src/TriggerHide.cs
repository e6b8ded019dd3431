/*
 * Sets the main hero hidden while inside the trigger and unhidden on leaving.
 */
using UnityEngine;

public class TriggerHide : TriggerBase
{
    public override void EnterAction(GameObject sender)
    {
        base.EnterAction(sender);

        AppRoot.Instance.MainHero.HeroControllerComponent.HideState = EHideState.Hided;
    }

    public override void ExitAction(GameObject sender)
    {
        base.ExitAction(sender);

        AppRoot.Instance.MainHero.HeroControllerComponent.HideState = EHideState.Unhided;
    }

    protected override void TimeActivated()
    {
        base.TimeActivated();

        // The timed path runs the enter action only once and never calls ExitAction, so the hero
        // stays hidden.
        if (!mTimerFired)
        {
            EnterAction(null);
            mTimerFired = true;
        }
    }
}
