// Stand-in for the RCC car physics asset's controller, compiled with the game. There is no
// vehicle physics here: the fields hold what the game sets, and Braking reports the stop.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public float maxspeed;
	public float brakeInput;
	public bool engineRunning = true;

	public void Braking ()
	{
		Debug.Log (name + " brakes");
	}
}
