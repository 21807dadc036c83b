/*
 * Static flags whose static constructor, run on first access, sets Time.timeScale to 1 and the
 * defaults, with current_lvl starting at 11.
 */
using UnityEngine;

public static class GlobalssC {
	public static int current_lvl;
	
	public static bool isNextLevel;
	public static bool isStaring;
	public static bool isTilt;
    public static bool eng_sound;
    public static bool isTaxi;
	static GlobalssC()
	{
        isTaxi = false;
		Time.timeScale = 1;
		eng_sound = true;
		isStaring = false;
		isTilt = false;
		current_lvl = 11;
		isNextLevel = false;
	}
}
