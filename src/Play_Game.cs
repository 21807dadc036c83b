using UnityEngine;

/// <summary>
/// The gameplay scene's on-screen controls, step panels and complete panel. A scene cannot set
/// statics, so Awake copies each inspector field into the static of the same name that
/// Complete_Level uses.
/// </summary>
public class Play_Game : MonoBehaviour {
	public GameObject p5a, p5b, p5c, p5d, p7a, p7b, p7c, p7d, p9a, p9b, p9c, p9d, p11a, p11b, p11c, p11d;
	public GameObject dumbike7, dumbike11, ramp, ramp9, ramp11;
	public GameObject carControls, bikeControls, newBikeControls;
	/// <summary>
	/// The bike tagged "NewBike" that the player takes at stage 2 of levels 5, 7 and 9.
	/// </summary>
	public GameObject rccBike;
	public GameObject completePanel;

	public static GameObject _p5a, _p5b, _p5c, _p5d, _p7a, _p7b, _p7c, _p7d, _p9a, _p9b, _p9c, _p9d, _p11a, _p11b, _p11c, _p11d;
	public static GameObject _dumbike7, _dumbike11, _ramp, _ramp9, _ramp11;
	static Play_Game current;

	void Awake () {
		current = this;
		_p5a = p5a;
		_p5b = p5b;
		_p5c = p5c;
		_p5d = p5d;
		_p7a = p7a;
		_p7b = p7b;
		_p7c = p7c;
		_p7d = p7d;
		_p9a = p9a;
		_p9b = p9b;
		_p9c = p9c;
		_p9d = p9d;
		_p11a = p11a;
		_p11b = p11b;
		_p11c = p11c;
		_p11d = p11d;
		_dumbike7 = dumbike7;
		_dumbike11 = dumbike11;
		_ramp = ramp;
		_ramp9 = ramp9;
		_ramp11 = ramp11;
	}

	/// <summary>
	/// From car to bike.
	/// </summary>
	public static void Controls () {
		current.carControls.SetActive(false);
		current.bikeControls.SetActive(true);
	}
	/// <summary>
	/// From a bike to another bike.
	/// </summary>
	public static void NewBikeCC () {
		current.bikeControls.SetActive(false);
		current.newBikeControls.SetActive(true);
	}
	/// <summary>
	/// From the new bike back to a car.
	/// </summary>
	public static void CarCc () {
		current.newBikeControls.SetActive(false);
		current.carControls.SetActive(true);
	}
	/// <summary>
	/// Shows the new bike, so that FindGameObjectWithTag("NewBike") finds it.
	/// </summary>
	public static void RCCbike () {
		current.rccBike.SetActive(true);
	}
	/// <summary>
	/// Hides the new bike again as the player takes the car.
	/// </summary>
	public static void RCCCar () {
		current.rccBike.SetActive(false);
	}

	public void GameCompletePanel () {
		completePanel.SetActive(true);
	}
}
