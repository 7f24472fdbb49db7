using System;
using UnityEngine;

/// <summary>
/// Destroys its object once the camera is more than _distance ahead in z. For example, a camera at
/// 2000 removes objects below z 500.
/// </summary>
[Serializable]
public class Destroy : MonoBehaviour{
		public float _distance = 1500;       //distance behind the camera to destroy the gameobject
		private float plZ;                  //camera position minus distance
		private GameObject player;          //camera GameObject
		
		public virtual void Start(){
			player = GameObject.Find("Camera");
		}
		
		public virtual void Update () {
			
			plZ = player.transform.position.z - _distance;      //distance behind the camera
			
			if(plZ > transform.position.z){                    //if the object is behind destroy it
				UnityEngine.Object.Destroy(gameObject);
			}
		}
}
