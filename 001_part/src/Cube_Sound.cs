using System;
using UnityEngine;

/// <summary>
/// Per-obstacle sounds: one random sound when the ship comes near, and the crash sound if a crash
/// happens close by.
/// </summary>
[Serializable]
public class Cube_Sound : MonoBehaviour{
		private GameObject cam;				//camera game object
		private GameObject ship;            //player game object
		private int rand;                   //random number
		private bool once = true;           //only play one sound
		private bool once2 = true;          //only play crash sound if it is inside the area
		private float shipz;                //on this position the player at the moment
		private float z;                    //z position of the game object where the script is attached.
		private GameObject sound;			//Sound callback
		
		public virtual void Start(){
			cam = GameObject.Find("Camera");
			ship = GameObject.Find("Player");
			sound = GameObject.Find("Sound");
		}
		
		public virtual void Update () {
			shipz = ship.transform.position.z;					//z position of the player game object
			z = transform.position.z;							//z position of the actual game object
			
			// Fires once the ship is less than 5 short of the obstacle, or past it.
			if(once && shipz > (z - 5)){                		//if(once == true) AND if the player is before the game object THEN
				// The upper bound of the int Range is exclusive, so this yields 0, 1 or 2.
				Rand(3);                                        //get a random number
				
				if(rand == 0){								   //if(rand == 0) THEN play sound1
					sound.GetComponent("Sound").SendMessage("Play1");
				}else if(rand == 1){							//else if(rand == 1)
					sound.GetComponent("Sound").SendMessage("Play2");
				}else if(rand == 2){							//else if(rand == 2)
					sound.GetComponent("Sound").SendMessage("Play3");
				}
				once = false;                                   //only once
			}
			
			if(once2 && Time.timeScale == (float) 0.99){		//if(once2 = true) AND if the player crashed THEN
				// A crash more than 30 away disables this script, so this obstacle plays no
				// further sounds of any kind.
				if(Math.Abs(shipz - z) > 30){                   //check if the player crashed far from the game object YES THEN
					this.enabled = false;						// dont play sounds
				}else{                                          //NO THEN
					sound.GetComponent("Sound").SendMessage("Crash");   //play crash sound
					once2 = false;								//play sound only once
				}
			}
		}
		
		public virtual void Rand(int range){					//get a random number
			rand = UnityEngine.Random.Range(0, range);
		}
}
