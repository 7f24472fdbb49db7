using System;
using UnityEngine;

/// <summary>
/// Sends a start appview on Start. An end appview and a timing hit follow once, at the first level
/// transition or at quit, whichever comes first.
/// </summary>
[Serializable]
public class GoogleAnalytics : MonoBehaviour{
		public string TrackingId;             //ID from Analytics
		public string _name;                  //name of the app
		public string _bundle;                //bundle the app
		public string _version;				  //version the app
		private string urlstart;              //google analytics URL
		private string urlend;                //google analytics URL
		private WWW www;                      //website
		private bool once = true;             //send only once
		private int time;                     //time from splash screen to end
		private string urltime;               //google analytics URL
		private WWW wwwtime;                  //website
		private string lang;                  //playerlanguage
		private string dev;                   //device ID
		private string w;                     //screenwidth
		private string h;                     //screenheight
		private string lvl;                   //level played
		
		public virtual void Start(){
			lang = Application.systemLanguage.ToString();
			dev = SystemInfo.deviceUniqueIdentifier.ToString();
			w = Screen.width.ToString();
			h = Screen.height.ToString();
			lvl = Application.loadedLevelName.ToString();
			
			// cd carries the loaded scene name as the screen, and cid is the device identifier.
			urlstart="http://www.google-analytics.com/collect?v=1&ul="+lang+"&t=appview&cid="+dev+"&sr="+w+"x"+h+"&an="+_name+"&tid="+TrackingId+"&aid="+_bundle+"&av="+_version+"&cd="+lvl+"&sc=start&z=185";
			www = new WWW(urlstart);
		}
		
		public virtual void Update () {
			
			// once keeps a load spanning several frames from sending twice. It never resets, so
			// later transitions send nothing from this instance.
			if(Application.isLoadingLevel){ 				//on every leveltransition
				if(once){                                      	//true only once
					once = false;
					GASend();									//send view
				}
			}
		}
		
		public virtual void OnApplicationQuit(){				//App is closed
			if(once){							 	         	//true only once
				once = false;
				GASend();										//send view
			}
		}
		
		public virtual void GASend(){
			urlend="http://www.google-analytics.com/collect?v=1&ul="+lang+"&t=appview&cid="+dev+"&sr="+w+"x"+h+"&an="+_name+"&tid="+TrackingId+"&aid="+_bundle+"&av="+_version+"&cd="+lvl+"&sc=end&z=185";
			www = new WWW(urlend);
			
			
			//Time
			time = (int)Math.Floor(Time.timeSinceLevelLoad * 1000);
			urltime="http://www.google-analytics.com/collect?v=1&ul="+lang+"&t=timing&cid="+dev+"&sr="+w+"x"+h+"&an="+_name+"&tid="+TrackingId+"&aid="+_bundle+"&av="+_version+"&utc="+lvl+"&utv=lookup&utt="+time+"&utl=label&z=185";
			wwwtime = new WWW(urltime);
		}
}
