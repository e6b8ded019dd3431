/*
 * Holds a battery capacity value, 0.3 by default.
 */
using UnityEngine;

public class RobotBattery : BaseBehaviour
{
	public float capacity = 0.3f;
}
