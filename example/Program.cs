using System;
using System.Linq;
using UnityEngine;

// Plays the engine's part: builds the HUD's scene, steps frames, passes on keys and button clicks.
public static class Program {

	public static GUI_Script BuildScene () {
		GameObject.all.Clear();
		GUI_Script hud = new GameObject("HUD").AddComponent<GUI_Script>();
		hud.gameObject.AddComponent<AudioSource>();
		foreach (var f in typeof(GUI_Script).GetFields().Where(f => f.FieldType.IsClass)) {
			GameObject g = new GameObject(f.Name);
			f.SetValue(hud, f.FieldType == typeof(GameObject) ? g : g.AddComponent(f.FieldType));
		}
		hud.levelFailed.SetActive(false);
		hud.pauseGame.SetActive(false);
		hud.playerBody.AddComponent<Animation>();
		hud.pCam.transform.parent = new GameObject("player").transform;
		Global.gunHitPoint = new GameObject("gun");
		Global.gunHitPoint.AddComponent<Gun>();
		Global.gunHitPoint.AddComponent<AudioSource>();
		foreach (string tag in new[] { "Audio", "Enemy", "Enemy1", "Respawn" })
			new GameObject(tag, tag);
		return hud;
	}

	static void Main () {
		GUI_Script hud = BuildScene();
		string line;
		while ((line = Console.ReadLine()) != null) {
			string[] w = (line + " 0").Split(' ');
			float seconds = 0.02f;
			switch (w[0]) {
				case "health": Global.currentHealth = float.Parse(w[1]); break;
				case "kills": Global.totEnemy = int.Parse(w[1]); break;
				case "fire": if (Global.isFire = w[1] != "off") Global.selGun = int.Parse(w[1]); break;
				case "esc": Input.Press(KeyCode.Escape); break;
				case "wait": seconds = float.Parse(w[1]); break;
				default:
					if (hud.SendMessage(w[0]))
						break;
					Console.WriteLine("unknown: " + line);
					continue;
			}
			Application.RunFrame(seconds);
			var shown = typeof(GUI_Script).GetFields().Select(f => f.GetValue(hud)).OfType<GameObject>().Where(g => g.activeSelf).Select(g => g.name);
			Console.WriteLine($"score {hud.scoreText.text} stored {hud.bScoreText.text} health {hud.healthBar.fillAmount} timeScale {Time.timeScale} volume {AudioListener.volume} level {Application.loadedLevel} shots {Global.gunHitPoint.GetComponent<AudioSource>().played} clip {hud.playerBody.GetComponent<Animation>().played ?? "-"} enemies {GameObject.FindGameObjectsWithTag("Enemy").Length} shown {string.Join(",", shown)}");
		}
	}
}
