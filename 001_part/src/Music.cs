/*
 * Follows the object named Camera every frame and survives scene loads. It destroys itself at
 * level index 0 or 14, and once renamed Music1 it removes any object named Music.
 */
using UnityEngine;

[System.Serializable]
public class Music : MonoBehaviour {
	private GameObject cam;
	
	public virtual void Start () {
		DontDestroyOnLoad(gameObject);
	}
	
	public virtual void Update () {
		if (!cam) cam = GameObject.Find("Camera");
		Vector3 pos = transform.position;
		pos.x = cam.transform.position.x;
		transform.position = pos;
		pos = transform.position;
		pos.y = cam.transform.position.y;
		transform.position = pos;
		pos = transform.position;
		pos.z = cam.transform.position.z;
		transform.position = pos;
		
		if (Application.loadedLevel == 0) {
			Destroy(gameObject);
		} else if (Application.loadedLevel == 14) {
			Destroy(gameObject);
		}
		
		// Renaming to Music1, either while a level loads or when timeScale is exactly 0.99 as
		// Player_Collider sets it, marks this copy as the one to keep.
		if (Application.isLoadingLevel) {
			gameObject.name = "Music1";
			audio.volume = 1;
		}
		
		if (Time.timeScale == 0.99f ) gameObject.name = "Music1";
		
		if (gameObject.name == "Music1" && GameObject.Find("Music")) {
			Destroy(GameObject.Find("Music"));
		}
	}
}
