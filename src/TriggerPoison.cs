/*
 * Trap trigger: the hero dies on touch, the robot is set to no energy, and a once-fire trap then
 * disables its collider.
 */
using System.Linq;
using UnityEngine;

public class TriggerPoison : TriggerBase
{
    public override void EnterAction(GameObject sender)
    {
        base.EnterAction(sender);

        Debug.Log(sender);

        AppRoot.Instance.MainHero.Die();
    }

    //触碰到陷阱范围
    public override void TriggerPointEnter(GameObject sender, Collider other)
    {
        // Only colliders named in activatorNames count.
        if (activatorNames.Contains(other.name) == false) return;

        // Events relayed from any object not named gameObjectName are ignored.
        if (sender.name != gameObjectName)  return;

		switch (other.name)
		{
            case "Hero": 
                EnterAction(sender); 
                break;
            case "Robot":
                AppRoot.Instance.HeroRobot.State = RobotController.EState.NoEnergy;
                break;
            default:
                break;
        }

        // This runs for any listed activator, even one the switch ignores, so later touches stop
        // too.
        if (isOnceFire)
        {
            sender.GetComponent<Collider>().enabled = false;
        }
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
