using System;
using UnityEngine;

/// <summary>
/// Moves the ship forward and between lanes at x 10, 30 and 50 from taps. The timeScale values
/// 0.99, 0.98, 0.97 and 0 stop it; at 0.97 it still moves forward.
/// </summary>
[Serializable]
public class Controls : MonoBehaviour{
		public float _speed = 10;           //Speed to run
		public float _follow_speed = 1.25f; //Speed to run tot left or right
		private bool left = false,right = false;    //check to follow left or right
		private float screenMiddle;         //Middle of the screen
		private float x;                    //position x of the player
		private float to = 0;               //way to go
		private float time;                 //time since levelstart
		private float speedup = 0;          //fast-up
		private float up;                   //at this height you can touch the screen
		private float scale;				//timeScale
		private bool once = true;			//only once
		private float gotime;				//when does the camera moves
		
		
		public virtual void Start () {
			// Integer division happens before the float conversion, so a width of 1081 gives 540.
			screenMiddle = Screen.width / 2;	//middle
			// Touch y counts from the bottom, so taps in roughly the top 23% are ignored. For
			// example, a height of 1080 gives a cut-off of about 830.8.
			up = Screen.height / (float)1.3;	//touchable part on the screen
		}
		
		public virtual void Update () {
			scale = Time.timeScale;				//thoose are the cases which make the player stop
			if(scale != (float) 0.99 && scale != (float) 0.98 && scale != (float) 0.97 && scale != (float) 0){
				
				if(once){                                       //camera start moving
					once = false;
					gotime = Time.timeSinceLevelLoad;			//time to startmoving
				}
				
				time = Time.timeSinceLevelLoad - gotime;			//time since levelstart
				
				// Once speedup reaches 1 it is no longer recomputed.
				if(time > 0 && (speedup < 1)){
					if(time < 10){
						speedup = time / _speed;                 //speed ramps up during the first 10 seconds
					}else{ speedup = 1;}
				}
				
				
				// the player begins to run
				float z1 = transform.position.z + _speed * speedup;               //forward movement
				Vector3 posz1 = transform.position;	
				posz1.z=z1;
				transform.position=posz1;			//z position
				
				
				
				//Doesn't allow player to run down the track even he is to fast
				x = transform.position.x;           //actual x
				
				
				// Keeps x within the outer lanes. A 20-unit lane change at 1.25 per frame takes
				// exactly 16 steps, so this only catches overshoot.
				if(x < 10){
					int newX = 10;						//new x
					Vector3 posx = transform.position;	
					posx.x=newX;
					transform.position=posx;			//x position
				}else if (x > 50){
					int newX = 50;						//new x
					Vector3 posx = transform.position;	
					posx.x=newX;
					transform.position=posx;			//x position
				}
				
				
				
				//player is runing to left or right
				if(left){                           
					if(x > to){                     //not in the position where he wants t be
						float newX = transform.position.x - _follow_speed;	//run to left
						Vector3 posx = transform.position;	
						posx.x=newX;
						transform.position=posx;			//x position
					}else{
						left = false;               //stop to follow left
					}
				}else if(right){                    
					if(x < to){
						float newX = transform.position.x + _follow_speed; //run to right
						Vector3 posx = transform.position;	
						posx.x=newX;
						transform.position=posx;			//x position
					}else{
						right = false;              //stop to follow right
					}
				}
				
				
				//takes the touch
				if(Input.touchCount > 0){					//if the gamer is touching the display
					if(Input.GetTouch(0).phase == TouchPhase.Began){		//if the gamer is touching the display for the (first) time
						if(Input.GetTouch(0).position.y < up){				//check if the gamer is touching the touchable display or not
							if(Input.GetTouch(0).position.x < screenMiddle){//check if the gamer is touching the left side of the display
								// From x above 40 a left tap targets the middle lane 30; otherwise
								// it targets 10. A tap during a move retargets from the current x.
								if(x > 10){                     			//THEN if is inside the level
									
									right = false;              //stop following right
									left = true;                //start following left
									if(x > 40){                 //THEN following to left at position 30
										to = 30;                
									}else{                      //ELSE following to left at position 10
										to = 10;                
									}
								}
							}else if(Input.GetTouch(0).position.x > screenMiddle){		//check if the gamer is touching the right side of the display
								if(x < 50){                     								//THEN if is inside the level
									left = false;               //stop following left
									right = true;               //start following right
									// Mirror of the left case: from x below 20 target 30,
									// otherwise 50. A tap exactly at screenMiddle does nothing.
									if(x < 20){                 //THEN following to right at position 30
										to = 30;                
									}else{                      //ELSE following to right at position 50
										to = 50;                
									}
								}
							}
						}
					}
				}
				
				
			}else if(scale == (float) 0.97){			//if this is the last checkpoint
				float z1 = transform.position.z + 10;     //ship continues running
				Vector3 posz1 = transform.position;	
				posz1.z=z1;
				transform.position=posz1;			//z position
			}
		}
}
