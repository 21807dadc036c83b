// Stand-ins for the third-party car and bike assets (the car controller and its camera, the bike
// controller and its camera), which can't be had here. No physics and no driving: only the
// members that the game sets and calls.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public bool canControl, runEngineAtAwake, engineRunning;

	/// <summary>
	/// Starts a stopped engine and stops a running one.
	/// </summary>
	public void KillOrStartEngine()
	{
		engineRunning = !engineRunning;
	}
}

public class RCCCarCamera : MonoBehaviour
{
	/// <summary>
	/// The vehicle that the camera follows.
	/// </summary>
	public Transform playerCar;
}

public class BikeCamera : MonoBehaviour { }

public class BikeControl : MonoBehaviour
{
	public bool activeControl;
}
