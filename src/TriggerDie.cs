/*
 * Kills the main hero when the enter action fires; the timed path calls it only if a main hero
 * exists.
 */
using UnityEngine;

public class TriggerDie : TriggerBase
{
    public override void EnterAction(GameObject sender)
    {
        base.EnterAction(sender);

        AppRoot.Instance.MainHero.Die();
    }

    protected override void TimeActivated()
    {
        base.TimeActivated();

        if (AppRoot.Instance.MainHero != null)
        {
            EnterAction(null);
        }
    }
}
