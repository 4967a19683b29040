/*
 * Runs the in-game HUD and the pause, death, retry and menu flow by reading and writing shared
 * state on the static Global class. Each frame, Update refreshes the score texts and health bar
 * and fires the selected gun while Global.isFire is set. When health reaches zero it marks the
 * level failed, saves the score, mutes audio and starts waitForDeath, which shows the failed panel
 * 3.5 seconds later. The public button handlers play a click sound when the stored "Sound" setting
 * is "True". Pausing sets timeScale to 0; resume, retry and menu set it back to 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GUI_Script : MonoBehaviour {
	 
	public Image healthBar;
	public Text scoreText, bScoreText;
	public Animator rifleAnimator, pistorlAnimator;
	public Vector3 angle;
	
	public GameObject levelFailed, levelComp, pauseGame;
	public GameObject playerBody, map, health, pauseBtn, splashText,controller,aimPoint;
	public GUITexture main, bob;
	public Camera pCam;

	void Update () {

        // The score is Global.totEnemy times 100, so a count of 7 shows "700".
        scoreText.text = "" + (Global.totEnemy * 100);

        // Shows the value stored under "Score"; saveScore writes the current run's score to this
        // key when the player dies.
        bScoreText.text = "" + PlayerPrefs.GetInt("Score", 0);
		
		// After failure the rest of Update is skipped, so there is no firing, health check or
		// Escape handling, but the waitForDeath coroutine keeps running.
		if (Global.isFailed)
			return;

		if (Global.isFire && Global.selGun <3) 
		{
			Gun gun = Global.gunHitPoint.GetComponent<Gun>();
			
			if (gun != null)
			{
				gun.Shoot();
			}
			
		}
		
		// The 500f literal forces float division, so health of 250 gives a half-filled bar.
		healthBar.fillAmount = Global.currentHealth / 500f;
		
		
		// Global.isFailed is set inside this block, so the death sequence runs only once.
		if (Global.currentHealth <= 0 && !Global.isFailed) {
			
			pCam.enabled = true;
			pCam.transform.parent.eulerAngles = Vector3.zero;
			
			Global.isPlayerDead = true;
			pauseBtn.SetActive (false);
			
			Global.isFailed = true;
			playerBody.GetComponent<Animation>().Play("Daying_on_belt");
			
			Global.isBulletHit = false;
            saveScore();
            // Listener volume stays at 0 until resume, retry or menu sets it back to 1.
            AudioListener.volume = 0;

			StartCoroutine(waitForDeath());
		}
		
		if (Input.GetKeyDown(KeyCode.Escape))
			pauseScene();

	}
	
	void DestroyGameObject (){
		
		
		
		splashText.SetActive (false);
		
		GameObject audio = GameObject.FindGameObjectWithTag ("Audio");
		if (audio!=null)
			audio.SetActive (false);
		
		main.enabled = false;
		bob.enabled = false;
		
		GameObject[] gameObjects = GameObject.FindGameObjectsWithTag ("Enemy1");
		
		for (var i = 0; i < gameObjects.Length; i ++)
			Destroy (gameObjects[i]);
		
		gameObjects = GameObject.FindGameObjectsWithTag ("Enemy");

        GameObject[] respawns = GameObject.FindGameObjectsWithTag("Respawn");

        for (var i = 0; i < gameObjects.Length; i++)
            Destroy(gameObjects[i]);

        for (var i = 0; i < respawns.Length; i++)
            Destroy(respawns[i]);

    }

	/// <summary>
	/// The health check keeps Escape or the pause button from opening the pause panel during a
	/// death.
	/// </summary>
	void pauseScene(){

        if (Global.currentHealth > 0) { 
		    Global.isPause = true;
		    Time.timeScale = 0;
		    pauseBtn.SetActive(false);
		    map.SetActive(false);
		    pauseGame.SetActive(true);
		    Global.isTouch = false;
		    controller.SetActive (false);
		    aimPoint.SetActive (false);
		levelComp.SetActive (false);
        AdManager.showUnityAd();

    }
	}

	IEnumerator waitForDeath() {

        
        // The delay lets the death animation play before time is frozen and the failed panel
        // appears.
        yield return new WaitForSeconds(3.5f);
		
		pCam.enabled = false;
		Time.timeScale = 0;
		
		map.SetActive(false);
		health.SetActive(false);
		levelFailed.SetActive(true);
        levelComp.SetActive(false);
        controller.SetActive(false);
        aimPoint.SetActive(false);
        Global.isTouch = false;

        AdManager.showUnityAd();
    }

    void saveScore()
    {
        PlayerPrefs.SetInt("Score", Global.totEnemy * 100);
    }

    public void pauseBtnScript()
    {
        if (PlayerPrefs.GetString("Sound", "True") == "True")
        {
            GetComponent<AudioSource>().ignoreListenerVolume = true;
            GetComponent<AudioSource>().Play();
        }
        pauseScene();
        AudioListener.volume = 0;
    }

	public void resumeBtnScript()
    {
        if (PlayerPrefs.GetString("Sound", "True") == "True")
        {
            GetComponent<AudioSource>().Play();
        }

        Time.timeScale = 1;
		Global.isPause = false;
		pauseBtn.SetActive(true);
		map.SetActive(true);
        AudioListener.volume = 1;

		levelComp.SetActive (true);

		aimPoint.SetActive (true);
		Global.isTouch = true;
		controller.SetActive (true);
		pauseGame.SetActive(false);
	}
			
	public void retryBtnScript()
    {
        if (PlayerPrefs.GetString("Sound", "True") == "True")
        {
            GetComponent<AudioSource>().Play();
        }
		
		Time.timeScale = 1;
		
		Global.loadDefluatValue();
		pauseBtn.SetActive(true);
		Global.isTouch = true;
		// timeScale is reset before the load, so the reloaded scene does not start frozen.
		Application.LoadLevel(1);
        AudioListener.volume = 1;
		aimPoint.SetActive (false);
		Global.checkPoint = 0;
		Global.totEnemy = 0;
	}
	
	public void menuBtnScript()
    {
        if (PlayerPrefs.GetString("Sound", "True") == "True")
        {
            GetComponent<AudioSource>().Play();
        }
		
		Time.timeScale = 1;
		
		Global.loadDefluatValue();
        Global.isTouch = true;
		pauseBtn.SetActive(true);
		Application.LoadLevel(0);
        AudioListener.volume = 1;
		aimPoint.SetActive (false);
		Global.checkPoint = 0;
		Global.totEnemy = 0;
		AdManager.showAdMob();
    }

	/// <summary>
	/// Shows the level-complete panel after a two-second scaled-time delay.
	/// </summary>
	IEnumerator waitForDialog(){
		
		yield return new WaitForSeconds(2f);
		levelComp.SetActive (true);
		
		
	}
		

	void FixedUpdate () {
	
	}

}
