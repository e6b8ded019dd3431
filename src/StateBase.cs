public abstract class StateBase
{
	public enum ESubState { Running, Exiting }

	public ESubState State;
	public abstract string Name { get; }

	public virtual void Awake() { }

	public virtual void OnUIAction(string sender, object data) { }
}
