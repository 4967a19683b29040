using UnityEngine;
using Xunit;

public class JobTests {
	readonly GUI_Script hud;

	public JobTests () {
		Time.timeScale = 1;
		Global.loadDefluatValue();
		hud = Program.BuildScene();
	}

	static void Frame (float seconds = 0.02f) => Application.RunFrame(seconds);

	[Fact]
	public void Hud () {
		Global.totEnemy = 7;
		Global.currentHealth = 250;
		Frame();
		Assert.Equal("700", hud.scoreText.text);
		Assert.Equal(0.5f, hud.healthBar.fillAmount);
	}

	[Fact]
	public void FireBelowGunThree () {
		Global.isFire = true;
		Global.selGun = 2;
		Frame();
		Global.selGun = 3;
		Frame();
		Assert.Equal(1, Global.gunHitPoint.GetComponent<AudioSource>().played);
	}

	[Fact]
	public void Death () {
		Global.totEnemy = 3;
		Global.currentHealth = 0;
		Input.Press(KeyCode.Escape);
		Frame();
		Assert.Equal("Daying_on_belt", hud.playerBody.GetComponent<Animation>().played);
		Assert.False(hud.pauseGame.activeSelf);
		Frame(3.4f);
		Assert.False(hud.levelFailed.activeSelf);
		Frame(0.2f);
		Assert.True(hud.levelFailed.activeSelf);
		Assert.Equal("300", hud.bScoreText.text);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void PauseAndResume () {
		Input.Press(KeyCode.Escape);
		Frame();
		Assert.True(hud.pauseGame.activeSelf);
		hud.resumeBtnScript();
		Assert.Equal(1, Time.timeScale);
		hud.pauseBtnScript();
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void MenuAndRetry () {
		Global.currentHealth = 0;
		Frame(4);
		hud.menuBtnScript();
		Assert.Equal(0, Application.loadedLevel);
		hud.retryBtnScript();
		Assert.Equal(1, Application.loadedLevel);
		Input.Press(KeyCode.Escape);
		Frame();
		Assert.True(Global.isPause);
	}

	[Fact]
	public void DestroyGameObject () {
		hud.SendMessage("DestroyGameObject");
		Assert.Null(GameObject.FindGameObjectWithTag("Enemy") ?? GameObject.FindGameObjectWithTag("Respawn"));
		Assert.False(hud.splashText.activeSelf);
	}

	[Fact]
	public void WaitForDialog () {
		hud.levelComp.SetActive(false);
		hud.SendMessage("waitForDialog");
		Frame(1.9f);
		Assert.False(hud.levelComp.activeSelf);
		Frame(0.2f);
		Assert.True(hud.levelComp.activeSelf);
	}
}
