/*
 * Splash step: resets Time.timeScale to 1 so the three-second WaitForSeconds can elapse, shows a
 * banner ad, then loads build index 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Load : MonoBehaviour
{
	void Start(){
		Time.timeScale = 1;
		StartCoroutine (LoadNext());
        AdsManager.Instance.showBanner();

    }
    IEnumerator LoadNext(){
		yield return new WaitForSeconds (3);
		SceneManager.LoadScene (1);
	}
}
