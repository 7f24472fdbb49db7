/*
 * Shows a full-screen image picked by screen aspect ratio, keeps this object aimed at the player,
 * and on a touch begins loading scene 0. Start sets exactly one aspect flag, which OnGUI then
 * reads each frame, and Load drives the scene change.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Finish_Level : MonoBehaviour{
		public Material _ship_material;
		public Texture _ship_texture;
		public Texture _texture1;
		public Texture _texture2;
		public Texture _texture3;
		public Texture _texture4;
		private GameObject player;
		private AsyncOperation async;
		private bool once = true;
		private bool aspect17;
		private bool aspect16;
		private bool aspect15;
		private bool aspect13;
		private float aspect;
		private float height;
		private float width;
		
		public virtual void Awake(){
			Application.targetFrameRate = 60;
		}
		
		public virtual void Start () {
			player = GameObject.Find("Player");
			
			_ship_material.mainTexture = _ship_texture;
			
			RenderSettings.skybox = null;
			
			height = Screen.height;
			width = Screen.width;
			// Width over height, e.g. 1920x1080 gives about 1.78 and picks _texture1, while
			// 1024x768 gives about 1.33 and picks _texture4.
			aspect = width / height;
			
			if(aspect >= (float) 1.7){
				aspect17 = true;
			}else if(aspect >= (float) 1.6){
				aspect16 = true;
			}else if(aspect >= (float) 1.5){
				aspect15 = true;
			}else{
				aspect13 = true;
			}
		}
		
		public virtual void Update () {
			Look();
			if(Input.touchCount > 0){					//if the gamer is touching the display
				if(Input.GetTouch(0).phase == TouchPhase.Began){		//if the gamer is touching the display for the (first) time
					// Called on every new touch, so later touches re-check whether the background
					// load has finished.
					Load();
				}
			}
		}
		
		public virtual void OnGUI () {
			if(aspect17){
				GUI.DrawTexture(new Rect(0, 0, width, height), _texture1);
			}else if(aspect16){
				GUI.DrawTexture(new Rect(0, 0, width, height), _texture2);
			}else if(aspect15){
				GUI.DrawTexture(new Rect(0, 0, width, height), _texture3);
			}else if(aspect13){
				GUI.DrawTexture(new Rect(0, 0, width, height), _texture4);
			}
		}
		
		public virtual void Look(){			//camera looking at the player
			transform.LookAt(player.transform);
			transform.Translate(Vector3.right / 8);
		}
		
		public virtual IEnumerator Loading() {
			async = Application.LoadLevelAsync(0);
			yield return async;
		}
		
		public virtual void Load(){
			if(once){						//load if touched the display the first time
				once = false;
				// StartCoroutine runs Loading up to its first yield, so async is set before the
				// isDone check below.
				this.StartCoroutine(Loading());
			}
			// Once the background load reports done, a touch switches to scene 0 directly.
			if(async.isDone){
				Application.LoadLevel(0);
			}
		}
}
