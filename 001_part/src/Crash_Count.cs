using System;
using UnityEngine;

[Serializable]
public class Crash_Count : MonoBehaviour{
		private bool once = true;
		private int crashed;
		
		public virtual void Update () {
			// once is never reset, so each instance adds at most one crash. The stored count
			// starts from 0 when the key is absent.
			if(Time.timeScale == (float) 0.99 && once){      //if player crashed and wants to add 1 crash
				once = false;                               //dont allow add 2 crashs on 1 crash
				crashed = PlayerPrefs.GetInt("Crash");		//get old value
				crashed+=1;                                 //add 1
				PlayerPrefs.SetInt("Crash", crashed);		//save total of collision player/objects
				PlayerPrefs.Save();
			}
		}
}
