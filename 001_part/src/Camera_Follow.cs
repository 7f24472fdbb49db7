using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// Camera that trails the ship forward, sways while the ship is close, and eases sideways toward
/// its lane. Time.timeScale doubles as the game state: 0.99 crash, 0.98 game over, 0.97 finish, 0
/// paused; any other value is normal play.
/// </summary>
[Serializable]
public class Camera_Follow : MonoBehaviour{
		public float _speed = 10;               //fast camera movement speed
		public float _follow_speed = (float)0.5;        //slower camera movement speed
		private bool flag = true;               //reset camera speed
		private GameObject player;              //player ship
		private float playerX;                  //x position of the player
		private float x;                        //x position camera
		private int counter;                    //up+down screen
		private float dif;                      //x cam - x player
		private float time;                     //time
		private float speedup;                  //camera fast-up
		private bool begin = true;              //only once
		private float scale;                    //Time.timeScale
		private float gotime;                   //time when the camera moves
		private bool crash = false;             //If it crashes.
	
		public virtual void Start(){
			player = GameObject.Find("Player");
		}
		
		public virtual void Update () {
			scale = Time.timeScale;               //Time.timeScale
			
			// crash is cleared as soon as play is normal again, so a later pause at scale 0 turns
			// the camera toward the ship only when no crash came first.
			if(scale != (float) 0.99 && scale != (float) 0){   // if not crash
				crash = false;
			}
			
			if(scale != (float) 0.99 && scale != (float) 0.98 && scale != (float) 0.97 && scale != (float) 0){   // 0.99 = dead ; 0.98 game_over_scene
				
				// Resets rotation to (350,0,0) and position to (30,5,0). x 30 is the middle lane;
				// Controls keeps the ship between the lanes at 10 and 50.
				if(begin){                        // only true once, for the begining position of the camera
					
					//rotation
					x = 350;                                   //standard x rotation
					Quaternion rot= transform.rotation;
					Vector3 euler=rot.eulerAngles;
					euler.x=x;
					rot.eulerAngles=euler;
					transform.rotation=rot;           //x rotation of the camera        
			
					float y = 0;                              //standard y rotation
					Quaternion rotY= transform.rotation;
					Vector3 eulerY=rotY.eulerAngles;
					eulerY.y=y;
					rotY.eulerAngles=eulerY;
					transform.rotation=rotY;          //y rotation of the camera
					
					float z = 0;                              //standard z rotation
					Quaternion rotZ= transform.rotation;
					Vector3 eulerZ=rotZ.eulerAngles;
					eulerZ.z=z;
					rotZ.eulerAngles=eulerZ;
					transform.rotation=rotZ;          //z rotation of the camera
					
					
					//position
					float camX = 30;					//camera x position 30
					Vector3 posx = transform.position;	
					posx.x=camX;
					transform.position=posx;		//x camera position
					
					float camY = 5;					//camera y position 5
					Vector3 posy = transform.position;	
					posy.y=camY;
					transform.position=posy;		//y camera position
					
					float camZ = 0;					//camera z position 0
					Vector3 posz = transform.position;	
					posz.z=camZ;
					transform.position=posz;		//z camera position
					
					
					// The ramp counts from when normal play first ran, not from the level load.
					gotime = Time.timeSinceLevelLoad;        //the time when the level was loaded
					begin = false;                  	 // for starting the positon only this once every level
				}
				
				
				playerX = player.transform.position.x;              //playerposition on x
				x = transform.position.x;                           //camera position on x
				dif = Math.Abs(x -  playerX);                       //difference between camera and player
				
				time = Time.timeSinceLevelLoad - gotime;         //time since start of level
				
				//fast-up
				if(time > 0){
					if(time < 10){
						// With the default _speed of 10 this climbs from 0 to 1 over 10 s. For
						// example, 4 s gives 0.4, a forward step of 4 units per frame.
						speedup = time / _speed;                 //speed ramps up during the first 10 seconds
					}else{ speedup = 1;}
				}
				
				// Same per-frame formula as in Controls, so equal _speed values move camera and
				// ship the same distance each frame. The step is not scaled by deltaTime.
				float newZ = transform.position.z + _speed * speedup;           //camera forwards movement
				Vector3 posForward = transform.position;	
				posForward.z=newZ;
				transform.position=posForward;	//z camera position
				
				
				// Sway: 25 frames up by 0.005, then 25 down, then one frame where counter resets.
				// That is a 51-frame cycle peaking 0.125 above the start height.
				if(x == playerX || dif < (float)5.1){               //player is running in front of camera
					if(counter < 25)                        //up and down movement of the screen
					{
						float y = transform.position.y + 0.005f;
						Vector3 posy = transform.position;	
						posy.y=y;
						transform.position=posy;			//y camera position
						counter+=1;
					}
					else if(counter < 50)
					{
						float y = transform.position.y - 0.005f;
						Vector3 posy = transform.position;	
						posy.y=y;
						transform.position=posy;			//y camera position
						counter+=1;
					}
					else{
						counter = 0;
					}
				}else{
					// Once the ship is 5.1 or more to the side, the sway stops and the height
					// snaps back to 5.
					counter = 0;
					float y = 5;							//back to the standard height
					Vector3 posy = transform.position;	
					posy.y=y;
					transform.position=posy;			//y camera position
				}
				
				
				
				// Empty branches: no sideways motion while the ship is in an outer lane and the
				// camera is within 5 of it.
				if(playerX == 10 && x < 15){}            //player is running at the left and the camera is already there
				else if(playerX == 50 && x > 45){}       //player is running at the right and the camera is already there
				else{
					// Wait keeps flag false until the end of the next frame, so sideways steps
					// happen only about every other frame.
					if(flag){                             //resets the speed of the camera movement
						StartCoroutine(Wait());
						
						
						//following left
						if(x < playerX){                        //camera is running left after the player
							// With _follow_speed 0.5 the step is 1.0 when farther than 6, 0.25
							// when closer than 6, and 0.5 only at exactly 6.
							if(dif > 6){                       //player is far away
								
									float newX = transform.position.x + _follow_speed * 2;           //speed of camera movement
									Vector3 posx = transform.position;	
									posx.x=newX;
									transform.position=posx;			//x camera position
									
								}else if(dif < 6){              //player distance is low
									
									float newX = transform.position.x + _follow_speed / 2;           //speed of camera movement
									Vector3 posx = transform.position;	
									posx.x=newX;
									transform.position=posx;			//x camera position
									
								}else{
									
									float newX = transform.position.x + _follow_speed;			//normal distance
									Vector3 posx = transform.position;	
									posx.x=newX;
									transform.position=posx;			//x camera position
									
								}
								
								
								// Yaw and roll each grow 0.25 degrees per step toward the ship's
								// side. The middle-lane block below turns them back.
								float y = transform.rotation.eulerAngles.y + _follow_speed / 2;          //the camera needs to rotate to follow the player
								Quaternion randRoty= transform.rotation;
								Vector3 eulerRoty=randRoty.eulerAngles;
								eulerRoty.y=y;
								randRoty.eulerAngles=eulerRoty;
								transform.rotation=randRoty;          
								
								float z = transform.rotation.eulerAngles.z + _follow_speed / 2;          //the camera needs to rotate to follow the player
								Quaternion randRotz= transform.rotation;
								Vector3 eulerRotz=randRotz.eulerAngles;
								eulerRotz.z=z;
								randRotz.eulerAngles=eulerRotz;
								transform.rotation=randRotz;          
		
						
						
						//following right
						}else if(x > playerX){                  //camera is following right the player
							
								if(dif > 6){
									
									float newX = transform.position.x - _follow_speed * 2;
									Vector3 posx = transform.position;	
									posx.x=newX;
									transform.position=posx;			//x camera position
									
								}else if(dif < 6){
									
									float newX = transform.position.x - _follow_speed / 2;
									Vector3 posx = transform.position;	
									posx.x=newX;
									transform.position=posx;			//x camera position
									
								}else{
									
									float newX = transform.position.x - _follow_speed;
									Vector3 posx = transform.position;	
									posx.x=newX;
									transform.position=posx;			//x camera position
									
								}
								
								
								float y = transform.rotation.eulerAngles.y - _follow_speed / 2;
								Quaternion randRoty= transform.rotation;
								Vector3 eulerRoty=randRoty.eulerAngles;
								eulerRoty.y=y;
								randRoty.eulerAngles=eulerRoty;
								transform.rotation=randRoty;          
								
								float z = transform.rotation.eulerAngles.z - _follow_speed / 2;          //the camera needs to rotate to follow the player
								Quaternion randRotz= transform.rotation;
								Vector3 eulerRotz=randRotz.eulerAngles;
								eulerRotz.z=z;
								randRotz.eulerAngles=eulerRotz;
								transform.rotation=randRotz;          
						}
					}
				}
				
				
				
				// Runs only when the ship sits exactly at x 30. Euler angles read back in 0..360,
				// so a left turn shows as values above 350 and is undone by adding. Otherwise the
				// angles are reduced by subtracting. Both angles must exceed 1 for any correction.
				if(playerX == 30){                                      //player runs true middle
					if(transform.rotation.eulerAngles.y > 1){           //camera is not looking straight ahead
						if(transform.rotation.eulerAngles.z > 1){
							
							if(transform.rotation.eulerAngles.y > 350 && transform.rotation.eulerAngles.z > 350){	//camera is turned to the left
									
									float y = transform.rotation.eulerAngles.y + _follow_speed / 2;  //slowly looking back into the middle
									Quaternion roty= transform.rotation;
									Vector3 eulery=roty.eulerAngles;
									eulery.y=y;
									roty.eulerAngles=eulery;
									transform.rotation=roty; 
									
									float z = transform.rotation.eulerAngles.z + _follow_speed / 2;
									Quaternion rotz= transform.rotation;
									Vector3 eulerz=rotz.eulerAngles;
									eulerz.z=z;
									rotz.eulerAngles=eulerz;
									transform.rotation=rotz; 
							}else{
									
									float y = transform.rotation.eulerAngles.y - _follow_speed / 2;  //slowly looking back into the middle
									Quaternion roty= transform.rotation;
									Vector3 eulery=roty.eulerAngles;
									eulery.y=y;
									roty.eulerAngles=eulery;
									transform.rotation=roty; 
									
									float z = transform.rotation.eulerAngles.z - _follow_speed / 2;	
									Quaternion rotz= transform.rotation;
									Vector3 eulerz=rotz.eulerAngles;
									eulerz.z=z;
									rotz.eulerAngles=eulerz;
									transform.rotation=rotz; 
							}
						}
					}
				}
				
			}else if(scale == (float) 0.98){				//if 0.98 look up
				Look();                                     //Camera looks up to the player
			}else if(scale == (float) 0.99){				//if 0.99 allow crash
				crash = true;								
			}else if(scale == (float) 0 && crash == false){	//if 0 not crash and looks up
				Look();                                     //Camera looks up to the player
			}else if(scale == (float) 0.97){				//if 0.97 look up and continue forwards
				Look();                                     //Camera looks up to the player
				
				float z = transform.position.z + 10;        //camera continues forwards
				Vector3 pos = transform.position;	
				pos.z=z;
				transform.position=pos;			//z camera position
				
			}
		}

		
		/// <summary>
		/// Throttles the sideways following: flag stays false across two end-of-frame waits.
		/// </summary>
		public virtual IEnumerator Wait(){                  //function to reset speed
			flag = false;
			yield return new WaitForEndOfFrame();
			yield return new WaitForEndOfFrame();
			flag = true;
		}
		
		/// <summary>
		/// Runs on both focus gain and loss. Setting crash while at normal speed stops a following
		/// pause at scale 0 from turning the camera.
		/// </summary>
		public virtual void OnApplicationFocus(bool focusStatus ){        //to check if the game runs in the background
			if(Time.timeScale == 1){
				crash = true;		//dont allow cam to looking up by idle on timescale==0
			}
		}
		
		/// <summary>
		/// Aims at the ship, then shifts 1/8 unit to the right in local space.
		/// </summary>
		public virtual void Look(){			//camera looking at the player
			transform.LookAt(player.transform);
			transform.Translate(Vector3.right / 8);
		}
}
