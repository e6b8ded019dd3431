/*
 * On Awake it builds a fresh Hero and listens for interactions; a mouse press raycasts into the
 * scene, pushes any hit Rigidbody and reports the hit object's name as a UI action, so a hit on
 * btn_Replay queues the start level and exits.
 */
using UnityEngine;

public class StateEnd : StateBase
{
    public StateEnd() { }
    public override string Name { get { return "end"; } }
    public override void OnUIAction(string sender, object data)
    {
        base.OnUIAction(sender, data);
        ProcessUI(sender, data);
    }

    public override void Awake()
    {
        base.Awake();
        AppRoot.Instance.MainHero = new Hero();
        AppRoot.Instance.MainHero.Awake();

        AppRoot.Instance.OnHumanIteract += HandleOnHumanIteract;
    }
    private void HandleOnHumanIteract(object source, HumanIteractionArgs e)
    {
        if (e.Iteraction == HumanIteractionArgs.EIteractionType.OnMouseDown)
        {
            Ray ray = Camera.main.ScreenPointToRay((Vector2)e.Data);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.GetComponent<Rigidbody>() != null)
                {
                    // Each of x and z is 1000 times a value in [-0.5, 0.5], so a Random.value of
                    // 0.2 gives 300.
                    hit.collider.GetComponent<Rigidbody>().AddForce(1000f * (0.5f - Random.value), 0, 1000 * (0.5f - Random.value));
                }
                // This runs whether or not a Rigidbody was hit, so any collider's name can act as
                // a button name.
                AppRoot.Instance.OnUIAction(hit.collider.gameObject.name, null);
            }
        }
    }
    private void ProcessUI(string sender, object data)
    {
        if (sender == "btn_Replay")
        {
            AppRoot.Instance.LevelToLoad = "start";
            State = ESubState.Exiting;
        }
    }
}
