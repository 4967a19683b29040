using UnityEngine;

// The selected gun; GUI_Script calls Shoot each frame that fire is held.
public class Gun : MonoBehaviour {

	public void Shoot () {
		GetComponent<AudioSource>().Play();
	}
}
