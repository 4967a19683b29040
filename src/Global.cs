using UnityEngine;

// The level's shared state, read and written by the HUD and the rest of the game.
public static class Global {

	public static int totEnemy, checkPoint, selGun;
	public static GameObject gunHitPoint;
	public static float currentHealth = 500;
	public static bool isFailed, isPlayerDead, isPause, isFire, isBulletHit, isTouch = true;

	// Puts back the state a level starts with; Retry and Menu call it before a new level loads.
	public static void loadDefluatValue () {
		currentHealth = 500;
		isFailed = isPlayerDead = isPause = isFire = isBulletHit = false;
		isTouch = true;
	}
}
