public static class Constants
{
	public const float OxygenDefaultLevel = 1f;
}
