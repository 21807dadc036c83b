/*
 * On Awake, activates child Level-1 of both the LevelStart and LevelEnd containers, so level 1
 * uses child 0.
 */
using UnityEngine;

public class Enable_To_Level : MonoBehaviour {
	public GameObject LevelStart;
	public GameObject LevelEnd;

	void Awake(){
		LevelStart.transform.GetChild(Menu_Main.Level-1).gameObject.SetActive(true);
		LevelEnd.transform.GetChild(Menu_Main.Level-1).gameObject.SetActive(true);
	}
	
}
