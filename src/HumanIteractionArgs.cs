public delegate void HumanIteractionHandler(object source, HumanIteractionArgs e);

public class HumanIteractionArgs : System.EventArgs
{
	public enum EIteractionType { OnMouseDown }

	public EIteractionType Iteraction;
	public object Data;

	public HumanIteractionArgs(EIteractionType iteraction, object data)
	{
		Iteraction = iteraction;
		Data = data;
	}
}
