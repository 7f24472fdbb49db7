/*
 * After its first collision, each frame holds the object named Player near 10 units behind this
 * one in z. It also moves the Camera back while it is within 30 of the player, and sideways toward
 * the player's x.
 */
using UnityEngine;

[System.Serializable]
public class Player_Collider : MonoBehaviour {
	private GameObject cam;
	private GameObject player;
	private float camX;
	private float plX;
	private bool flag;
	private float cur;

	public virtual void Start () {
		player = GameObject.Find("Player");
		cam = GameObject.Find("Camera");
	}

	public virtual void Update () {
		if (flag) {
			cur = transform.position.z - 10;
			
			// Below cur the player climbs 2 per frame, while above cur+2.1 it drops 11 past cur:
			// with cur 90, z 95 falls to 79 and then climbs back.
			if (player.transform.position.z < cur) {
				Vector3 pos = player.transform.position;
				pos.z = player.transform.position.z + 2;
				player.transform.position = pos;
			} else if (player.transform.position.z > cur + 2.1f ) {
				Vector3 pos = player.transform.position;
				pos.z = player.transform.position.z - (System.Math.Abs(cur - player.transform.position.z) + 11);
				player.transform.position = pos;
			}
			
			if (player.transform.position.z - cam.transform.position.z < 30) {
				Vector3 camPos = cam.transform.position;
				camPos.z = cam.transform.position.z - 0.075f;
				cam.transform.position = camPos;
			}
			
			
			camX = cam.transform.position.x;
			plX = player.transform.position.x;
			
			// Moves in 0.5 steps only while the gap exceeds 1, so a gap of 3 closes to 1 in four
			// frames.
			if (System.Math.Abs(camX - plX) > 1) {
				if (camX < plX) {
					Vector3 camPos = cam.transform.position;
					camPos.x = cam.transform.position.x + 0.5f;
					cam.transform.position = camPos;
				} else if (camX > plX) {
					Vector3 camPos = cam.transform.position;
					camPos.x = cam.transform.position.x - 0.5f;
					cam.transform.position = camPos;
				}
			}
		}else if (Time.timeScale == 0.99f) enabled = false;
	}
	
	public virtual void OnCollisionEnter (Collision collision) {
		if (!flag) {
			Time.timeScale = 0.99f;
			flag = true;
		}
	}
}
