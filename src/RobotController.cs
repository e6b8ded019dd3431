public class RobotController : BaseBehaviour
{
	public enum EState { Working, NoEnergy }

	public EState State;
}
