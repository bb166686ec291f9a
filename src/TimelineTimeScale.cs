/*
 * Sets Unity's global Time.timeScale, which scales game time everywhere.
 */
using UnityEngine;

public class TimelineTimeScale {

	public static void SetSpeed(float aimeScale ){
        Time.timeScale = aimeScale;
	}
}
