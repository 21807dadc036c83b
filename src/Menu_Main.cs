using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The menu scene's level buttons. Level is 1-based and read by the gameplay scene; the stored
/// "levels" is the highest level that is unlocked.
/// </summary>
public class Menu_Main : MonoBehaviour {
	public static int Level;

	/// <summary>
	/// On a first launch nothing is stored and level 1 is open, so finishing it unlocks level 2.
	/// </summary>
	void Start () {
		if (PlayerPrefs.GetInt("levels", 0) == 0)
		{
			PlayerPrefs.SetInt("levels", 1);
		}
	}

	/// <summary>
	/// A level button: an unlocked level sets Level and loads the gameplay scene; a locked one does nothing.
	/// </summary>
	public void LevelSelect (int level) {
		if (level <= PlayerPrefs.GetInt("levels", 0))
		{
			Level = level;
			SceneManager.LoadScene(2);
		}
	}
}
