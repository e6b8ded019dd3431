public enum EHideState { Unhided, Hided }

public class HeroController : BaseBehaviour
{
	public EHideState HideState;
}
