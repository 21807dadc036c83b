/*
 * Holds the car and bikeObjects arrays that Complete_Level reads by fixed index.
 */
using UnityEngine;
using UnityEngine.UI;

public class Manager_Game : MonoBehaviour {
	public GameObject[] car;

    public GameObject[] bikeObjects;

    void Start () {
	}

}
