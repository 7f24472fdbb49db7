using System;
using UnityEngine;

[Serializable]
public class Finish : MonoBehaviour{
		public int _next_level;          //level number
		public Sprite _finish;
		public AudioClip _audio;
		private GameObject player;       //ship game object
		private GameObject cam;          //camera game object
		private GameObject music;        //music game object
		private SpriteRenderer finishline;
		private float finishtime;        //time to fade out music and play audio
		private float length;            //length of the audio clip
		private bool once = true;        //only once
		
		public virtual void Start(){
			player = GameObject.Find("Player");
			cam = GameObject.Find("Camera");
			music = GameObject.Find("Music");
			finishline = (SpriteRenderer)GameObject.Find("finish_line").GetComponent(typeof(SpriteRenderer));
			finishline.sprite = _finish;
			length = _audio.length;
		}
		
		public virtual void Update () {
			// Fires when the ship is more than 10 past the line. From then on, Level and timeScale
			// 0.97 are rewritten every frame; Controls and Camera_Follow read 0.97 as the finish
			// state.
			if(player.transform.position.z - transform.position.z > 10){
				if(once){
					once = false;
					finishtime = Time.timeSinceLevelLoad;
					cam.audio.PlayOneShot(_audio);
				}
				
				PlayerPrefs.SetInt("Level", _next_level);
				PlayerPrefs.Save();
				Time.timeScale = (float) 0.97;
				
				// Music is ducked to 0.1 while the finish clip plays and returns to 1 once the
				// clip's length has passed.
				if(Time.timeSinceLevelLoad - finishtime > length){
					music.audio.volume = 1;
				}else{
					music.audio.volume = (float) 0.1;
				}
				
			}
		}
}
