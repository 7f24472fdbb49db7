/*
 * Runs a level's immediate-mode GUI and flow. It shows a timed 3-2-1 countdown and a flashing
 * start banner, then the in-play restart and pause buttons. It also shows a pause menu with sound
 * and vibration toggles, a quit confirmation, a restart confirmation, and the crash and finish
 * screens. OnGUI picks one screen per call from a chain of flags and reads Time.timeScale on each
 * call, treating exact values as signals: 1 clears pause, 0.97 sets finish and 0.99 sets crashed.
 * Update handles touches and carries out button actions that wait eight Update calls after a click
 * sound starts. Start must run first, because it sets the screen size, aspect bucket and ad
 * component that the drawing and loading paths use.
 */
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;
 
[Serializable]
public class Interface_Level : MonoBehaviour {
	 /// <summary>
	 /// Every GUI.Button below passes string.Empty as its label, so the images in these GUIStyles
	 /// are the only visible content of each button.
	 /// </summary>
	 public Texture CountdownTexture1, CountdownTexture2, CountdownTexture3, _warp, _crash;
	 public GUIStyle _restart, _pause;
	 public Texture _black, _rewarp;
	 public GUIStyle _yes, _no, _resume;
	 public Texture _pause_text1, _pause_text2;
	 public GUIStyle _quit;
	 public Texture _tap;
	 public GUIStyle _sound_on, _sound_off, _vibro_on, _vibro_off;
	 public Texture _finish, _tap_next, _quit1, _quit2, _quit3, _quit4, _quit5, _quit6, _quit7, _quit8, _quit9;
	 public AudioClip _audio1, _audio2, _audio3, _audio4;
	 /// <summary>
	 /// The screen size is captured in Start. Every Rect is a fraction of it: for example, width/30
	 /// on a 1920-wide screen puts a button 64 pixels from the left edge.
	 /// </summary>
	 float height,width;
	 /// <summary>
	 /// timec is Time.timeSinceLevelLoad, sampled at the top of each OnGUI call. During the
	 /// countdown, counter keeps the sample from the previous call, and that value selects the
	 /// digit to draw.
	 /// </summary>
	 float counter,timec;
	 /// <summary>
	 /// Lets the crash screen stamp its start time only on its first GUI call.
	 /// </summary>
	 bool bg=true;
	 /// <summary>
	 /// The time stamp that the crash and finish screens measure from, both for the 1.5 s delay
	 /// before the tap prompt and for the prompt's blink phase.
	 /// </summary>
	 float crash;	 
	 bool rewarp;
	 /// <summary>
	 /// The time scale to return to after a freeze. Scale and NoRewarp write it back to
	 /// Time.timeScale.
	 /// </summary>
	 float retime;
	 /// <summary>
	 /// Time.timeScale as sampled at the start of each OnGUI call. Scale and the restart handlers
	 /// use this sample, not a fresh read.
	 /// </summary>
	 float scale;
	 /// <summary>
	 /// Handle of the asynchronous load started by Loading. Load and FinishLoad poll its isDone.
	 /// </summary>
	 AsyncOperation async;
	 /// <summary>
	 /// Shared by Load and FinishLoad, so only the first call of either one starts an asynchronous
	 /// load.
	 /// </summary>
	 bool once=true;
	 int current;
	 bool pause;
	 int pausecounter;
	 /// <summary>
	 /// go marks the start-banner phase. goonce stays true until the in-play HUD first draws, and
	 /// while it is true a touch in Update jumps straight to the banner, skipping the rest of the
	 /// countdown.
	 /// </summary>
	 bool go,goonce=true;
	 int gocounter;
	bool countdown=true;
	 /// <summary>
	 /// Position and Euler angles of this GameObject, captured by SaveCoordinates and written back
	 /// by LoadCoordinates.
	 /// </summary>
	 float xsave,ysave,zsave;
	 float xsave2,ysave2,zsave2;
	 /// <summary>
	 /// tap becomes true 1.5 s after the crash stamp. A touch after that sets taprestart, and the
	 /// crash screen then reloads the current level.
	 /// </summary>
	 bool tap;
	 bool taprestart;
	 bool crashed;
	 bool finish;
	 bool quit;
	 /// <summary>
	 /// Last result of Rand. Sound1 and Sound2 overwrite it with 0 or 1, and the quit screen rolls
	 /// it again to 0–8 when it opens.
	 /// </summary>
	 int rand;
	 bool quitonce=true;
	 bool finishnext;
	 bool finishtap;
	 bool finishonce=true;
	 /// <summary>
	 /// Start sets exactly one of the four aspect flags, and each screen in OnGUI has a separate
	 /// layout for each flag.
	 /// </summary>
	 float aspect;
	 bool aspect17;
	 bool aspect16;
	 bool aspect15;
	 bool aspect13;
	 /// <summary>
	 /// Deferred-action handshake: Sound1 and Sound2 set audiocount, and AudioDelay counts Update
	 /// calls while it is set. After eight calls it raises audiocont, which lets Update carry out
	 /// whichever of vibroaudio1, vibroaudio2, quitaudio or restartaudio is pending.
	 /// </summary>
	 int countaudio;
	 bool audiocount;
	 bool audiocont;
	 bool vibroaudio1;
	 bool vibroaudio2;
	 bool quitaudio;
	 bool restartaudio;
	 /// <summary>
	 /// adreq is set once AdSend has asked for an interstitial. From then on Load also waits for
	 /// ad, which is set only by MarkAdReady.
	 /// </summary>
	 bool ad;
	 Component admob;
	 bool adreq;
	 /// <summary>
	 /// crashadbool limits the stored CrashAd counter to one increment per crash screen. crashad
	 /// holds the value read before that increment.
	 /// </summary>
	 bool crashadbool=true;
	 int crashad;
	 
    // Use this for initialization
    public virtual void  Start ()
	{
	height=Screen.height; 
	width=Screen.width;
	// Build index of the loaded scene. Load(current) restarts this level, and FinishLoad moves on
	// to current+1.
	current=Application.loadedLevel;	
	// The ad component is looked up by its type name and is driven only through SendMessage.
	admob=gameObject.GetComponent("AdMob");
	// A stored AdsDisabled of 1 suppresses both this request and every later AdSend.
	if(PlayerPrefs.GetInt("AdsDisabled")!=1)
	admob.SendMessage("RequestInterstitial");
	// Buckets the screen by width/height: 1920x1080 gives 1.78 (aspect17), 1280x800 gives 1.6
	// (aspect16), 960x640 gives 1.5 (aspect15), and 1024x768 gives 1.33 (aspect13). width and
	// height are floats, so the division is not truncated.
	aspect=width/height;
	if(aspect>=1.7f)
	aspect17=true;
	else if(aspect>=1.6f)
	aspect16=true;
	else if(aspect>=1.5f)
	aspect15=true;
	else
	aspect13=true;
	}
	
	
    public virtual void  OnGUI ()
	{
	// Times are sampled once per call, so every branch below works from the same values.
	timec=Time.timeSinceLevelLoad;
	scale=Time.timeScale;
	// Only exact matches count. A scale of 1 clears pause, and 0.97 latches finish and stamps its
	// start time once. Any other value leaves both flags unchanged.
	if(scale==1)
	pause=false;
	else if(scale==0.97f)
	{
	if(finishonce)
	{
	 crash=timec;
	 finishonce=false;
	 }		
	finish=true;
      }
	// Screens form one else-if chain in priority order: countdown, start banner, finish, rewarp,
	// pause, crashed, then the in-play HUD. Only one of them draws per call.
	if(!go&&countdown)
	{
	if(aspect17)
      {		
	// Every matching branch stores timec in counter, so the digits follow elapsed time. From 0–0.5
	// s texture 3 draws, 0.5–1 s is blank, 1–1.5 s draws texture 2, 2–2.5 s draws texture 1, and a
	// sample between 3 and 3.5 s sets go. The other aspect blocks use the same timing and differ
	// only in their rectangles.
	if(counter<0.5f)
	{	
	GUI.DrawTexture(new Rect(width/2.9f,height/10,width/3.3f,height/1.3f), CountdownTexture3);
	counter=timec;
	}
	else if(counter<1)
	counter=timec;
	else if(counter<1.5f)
	{
	GUI.DrawTexture(new Rect(width/2.9f,height/10,width/3.3f,height/1.3f), CountdownTexture2);
	counter=timec;
	}
	else if(counter<2)
	counter=timec;
	else if(counter<2.5f)
	{
	GUI.DrawTexture(new Rect(width/2.9f,height/10,width/3.3f,height/1.3f), CountdownTexture1);
	counter=timec;
	}
	else if(counter<3)
	counter=timec;
	else if(counter<3.5f)
	go=true;
	}
	else if(aspect16)
      {
	if(counter<0.5f)
	{	
	GUI.DrawTexture(new Rect(width/3,height/10,width/3,height/1.3f), CountdownTexture3);
	counter=timec;
	}
	else if(counter<1)
	counter=timec;
	else if(counter<1.5f)
	{
	GUI.DrawTexture(new Rect(width/3,height/10,width/3,height/1.3f), CountdownTexture2);
	counter=timec;
	}
	else if(counter<2)
	counter=timec;
	else if(counter<2.5f)
	{
	GUI.DrawTexture(new Rect(width/3,height/10,width/3,height/1.3f), CountdownTexture1);
	counter=timec;
	}
	else if(counter<3)
	counter=timec;
	else if(counter<3.5f)
	go=true;
	}
	else if(aspect15)
	{
	if(counter<0.5f)
	{	
	GUI.DrawTexture(new Rect(width/3.15f,height/8,width/2.8f,height/1.35f), CountdownTexture3);
	counter=timec;
	}
	else if(counter<1)
	counter=timec;
	else if(counter<1.5f)
	{
	GUI.DrawTexture(new Rect(width/3.15f,height/8,width/2.8f,height/1.35f), CountdownTexture2);
	counter=timec;
	}
	else if(counter<2)
	counter=timec;
	else if(counter<2.5f)
	{
	GUI.DrawTexture(new Rect(width/3.15f,height/8,width/2.8f,height/1.35f), CountdownTexture1);
	counter=timec;
	}
	else if(counter<3)
	counter=timec;
	else if(counter<3.5f)
	go=true;
	}
	else if(aspect13)
	if(counter<0.5f)
	{	
	GUI.DrawTexture(new Rect(width/3,height/5.3f,width/3,height/1.6f), CountdownTexture3);
	counter=timec;
	}
	else if(counter<1)
	counter=timec;
	else if(counter<1.5f)
	{
	GUI.DrawTexture(new Rect(width/3,height/5.3f,width/3,height/1.6f), CountdownTexture2);
	counter=timec;
	}
	else if(counter<2)
	counter=timec;
	else if(counter<2.5f)
	{
	GUI.DrawTexture(new Rect(width/3,height/5.3f,width/3,height/1.6f), CountdownTexture1);
	counter=timec;
	}
	else if(counter<3)
	counter=timec;
	else if(counter<3.5f)
	go=true;
	}
	else if(go)
	{	
	// Forces normal speed on every banner call. Clearing countdown keeps the chain from showing
	// the countdown again in this scene instance.
	Time.timeScale=1;
	countdown=false;
	if(aspect17)
	{
	// gocounter counts OnGUI calls, and OnGUI can run more than once per frame, so the flashes
	// last a number of calls, not a fixed time. Calls 0–59 draw, 60–119 are blank, 120–179 draw,
	// 180–239 are blank and 240–299 draw; at 300 go clears and the HUD takes over.
	if(gocounter<60)
	{
	GUI.DrawTexture(new Rect (width/14,height/7,width/1.15f,height/2.75f),_warp);
	gocounter++;
	}
	else if(gocounter<120)
	gocounter++;
	else if(gocounter<180)
	{
	GUI.DrawTexture(new Rect (width/14,height/7,width/1.15f,height/2.75f),_warp);
	gocounter++;
	}
	else if(gocounter<240)
	gocounter++;
	else if(gocounter<300)
	{
	GUI.DrawTexture(new Rect (width/14,height/7,width/1.15f,height/2.75f),_warp);
	gocounter++;
	}
	else if(gocounter>299)
	go=false;
	}
	else if(aspect16)
	{
	if(gocounter<60)
	{
	GUI.DrawTexture(new Rect (width/14,height/7,width/1.15f,height/2.8f),_warp);
	gocounter++;
	}
	else if(gocounter<120)
	gocounter++;
	else if(gocounter<180)
	{
	GUI.DrawTexture(new Rect (width/14,height/7,width/1.15f,height/2.8f),_warp);
	gocounter++;
	}
	else if(gocounter<240)
	gocounter++;
	else if(gocounter<300)
	{
	GUI.DrawTexture(new Rect (width/14,height/7,width/1.15f,height/2.8f),_warp);
	gocounter++;
	}
	else if(gocounter>299)
	go=false;
	}
	else if(aspect15)
	{
	if(gocounter<60)
	{
	GUI.DrawTexture(new Rect (width/14,height/7,width/1.15f,height/2.9f),_warp);
	gocounter++;
	}
	else if(gocounter<120)
	gocounter++;
	else if(gocounter<180)
	{
	GUI.DrawTexture(new Rect (width/14,height/7,width/1.15f,height/2.9f),_warp);
	gocounter++;
	}
	else if(gocounter<240)
	gocounter++;
	else if(gocounter<300)
	{
	GUI.DrawTexture(new Rect (width/14,height/7,width/1.15f,height/2.9f),_warp);
	gocounter++;
	}
	else if(gocounter>299)
	go=false;
	}
	else if(aspect13)
	if(gocounter<60)
	{
	GUI.DrawTexture(new Rect (width/20,height/7,width/1.1f,height/3.1f),_warp);
	gocounter++;
	}
	else if(gocounter<120)
	gocounter++;
	else if(gocounter<180)
	{
	GUI.DrawTexture(new Rect (width/20,height/7,width/1.1f,height/3.1f),_warp);
	gocounter++;
	}
	else if(gocounter<240)
	gocounter++;
	else if(gocounter<300)
	{
	GUI.DrawTexture(new Rect (width/20,height/7,width/1.1f,height/3.1f),_warp);
	gocounter++;
	}
	else if(gocounter>299)
	go=false;
	}	
	else if(finish)
	{
	// The finish screen covers the view with black before drawing the finish texture over it.
	GUI.DrawTexture(new Rect (0,0,width,height),_black);
	if(aspect17)
	{
	GUI.DrawTexture(new Rect(width/11,height/13,width/1.2f,height/2.7f), _finish);
	// finishnext is set by a touch in Update. From then on, FinishLoad runs on every GUI call
	// until the next scene loads.
	if(finishnext)
	FinishLoad();	
	// The prompt is enabled 1.5 s after the finish stamp and then blinks on a 2 s cycle, showing
	// while the remainder exceeds 0.7. At 2.4 s after the stamp the remainder 0.4 hides it; at 3.0
	// s the remainder 1.0 shows it.
	if(finishtap)
	{
	if(Math.Abs(crash-timec)%2>0.7f)
	GUI.DrawTexture(new Rect(width/4,height/1.3f,width/2,height/7.5f), _tap_next);
	}
	else if(timec-crash>1.5f)
	finishtap=true;
	}
	else if(aspect16)
	{
	GUI.DrawTexture(new Rect(width/11,height/13,width/1.2f,height/2.7f), _finish);
	if(finishnext)
	FinishLoad();	
	if(finishtap)
	{
	if(Math.Abs(crash-timec)%2>0.7f)
	GUI.DrawTexture(new Rect(width/4,height/1.3f,width/2,height/7.9f), _tap_next);
	}
	else if(timec-crash>1.5f)
	finishtap=true;
	}
	else if(aspect15)
	{
	GUI.DrawTexture(new Rect(width/11,height/13,width/1.2f,height/3), _finish);
	if(finishnext)
	FinishLoad();	
	if(finishtap)
	{
	if(Math.Abs(crash-timec)%2>0.7f)
	GUI.DrawTexture(new Rect(width/4,height/1.3f,width/2,height/8.9f), _tap_next);
	}
	else if(timec-crash>1.5f)
	finishtap=true;
	}
	else if(aspect13)
	{
	GUI.DrawTexture(new Rect(width/18,height/8,width/1.1f,height/3.3f), _finish);
	if(finishnext)
	FinishLoad();	
	if(finishtap)
	{
	if(Math.Abs(crash-timec)%2>0.7f)
	GUI.DrawTexture(new Rect(width/4.4f,height/1.2f,width/1.8f,height/9.6f), _tap_next);
	}
	else if(timec-crash>1.5f)
	finishtap=true;
	}
	}
	else if(rewarp)
	{
	// The restart confirmation holds time at 0 on every call. Yes restarts the current level
	// through Load, and No returns through NoRewarp to the saved transform and scale.
	Time.timeScale=0;
	GUI.DrawTexture(new Rect (0,0,width,height),_black);
	if(aspect17)
	{
	GUI.DrawTexture(new Rect(width/5.8f,height/9,width/1.5f,height/4.6f), _rewarp);	
	if(GUI.Button(new Rect(width/4.2f,height/1.55f,width/6,height/6.7f),string.Empty,_yes))
	Load(current);
	else if(GUI.Button(new Rect(width/1.65f,height/1.55f,width/5.5f,height/6.7f),string.Empty,_no))
	NoRewarp();
	}
	else if(aspect16)
	{
	GUI.DrawTexture(new Rect(width/5.8f,height/9,width/1.5f,height/4.6f), _rewarp);	
	if(GUI.Button(new Rect(width/4.2f,height/1.55f,width/6,height/6.9f),string.Empty,_yes))
	Load(current);
	else if(GUI.Button(new Rect(width/1.65f,height/1.55f,width/5.5f,height/6.9f),string.Empty,_no))
	NoRewarp();	
	}
	else if(aspect15)
	{
	GUI.DrawTexture(new Rect(width/5.8f,height/9,width/1.5f,height/4.6f), _rewarp);	
	if(GUI.Button(new Rect(width/4.2f,height/1.55f,width/6,height/7),string.Empty,_yes))
	Load(current);
	else if(GUI.Button(new Rect(width/1.65f,height/1.55f,width/5.5f,height/7),string.Empty,_no))
	NoRewarp();	
	}
	else if(aspect13)
	{
	GUI.DrawTexture(new Rect(width/6.6f,height/7,width/1.4f,height/4.9f), _rewarp);	
	if(GUI.Button(new Rect(width/4.3f,height/1.55f,width/6,height/8.8f),string.Empty,_yes))
	Load(current);
	else if(GUI.Button(new Rect(width/1.65f,height/1.55f,width/5.5f,height/8.8f),string.Empty,_no))
	NoRewarp();	
	}
	}
	else if(pause)
	{
	 GUI.DrawTexture(new Rect (0,0,width,height),_black);
	 // quit is raised by Update after the quit button's sound delay, and it replaces the pause
	 // menu with a confirmation.
	 if(quit)
	 {
	 // The quit picture is chosen once per visit: Rand(9) yields 0–8, one value per quit texture.
	 // No resets quitonce, so the next visit rolls again.
	 if(quitonce)
	 {
	 Rand(9);	 
	 quitonce=false;
	 }
	 if(aspect17)
	 {
	 if(rand==0)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.2f),_quit1);
	 else if(rand==1)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.2f),_quit2);
	 else if(rand==2)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.2f),_quit3);
	 else if(rand==3)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.2f),_quit4);
	 else if(rand==4)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.2f),_quit5);
	 else if(rand==5)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.2f),_quit6);
	 else if(rand==6)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.2f),_quit7);
	 else if(rand==7)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.2f),_quit8);
	 else if(rand==8)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.2f),_quit9);
	 // Yes asks for an interstitial before loading scene 0. Because AdSend sets adreq, Load then
	 // also waits for MarkAdReady.
	 if(GUI.Button(new Rect(width/4.2f,height/1.55f,width/6,height/6.7f),string.Empty,_yes))
	 {
	 AdSend();	 
	 Load(0);
	 }
	 else if(GUI.Button(new Rect(width/1.65f,height/1.55f,width/5.5f,height/6.7f),string.Empty,_no))
	 {
	 quit=false;
	 quitonce=true;
	 }	 
	 }
	 else if(aspect16)
	 {
	 if(rand==0)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.2f),_quit1);
	 else if(rand==1)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.2f),_quit2);
	 else if(rand==2)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.2f),_quit3);
	 else if(rand==3)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.2f),_quit4);
	 else if(rand==4)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.2f),_quit5);
	 else if(rand==5)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.2f),_quit6);
	 else if(rand==6)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.2f),_quit7);
	 else if(rand==7)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.2f),_quit8);
	 else if(rand==8)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.2f),_quit9);
	 if(GUI.Button(new Rect(width/4.2f,height/1.55f,width/6,height/6.9f),string.Empty,_yes))
	 {
	 AdSend();	 
	 Load(0);
	 }
	 else if(GUI.Button(new Rect(width/1.65f,height/1.55f,width/5.5f,height/6.9f),string.Empty,_no))
	 {
	 quit=false;
	 quitonce=true;
	 }	 
	 }
	 else if(aspect15)
	 {
	 if(rand==0)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.4f),_quit1);
	 else if(rand==1)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.4f),_quit2);
	 else if(rand==2)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.4f),_quit3);
	 else if(rand==3)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.4f),_quit4);
	 else if(rand==4)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.4f),_quit5);
	 else if(rand==5)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.4f),_quit6);
	 else if(rand==6)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.4f),_quit7);
	 else if(rand==7)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.4f),_quit8);
	 else if(rand==8)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.4f),_quit9);
	 if(GUI.Button(new Rect(width/4.2f,height/1.55f,width/6,height/7.5f),string.Empty,_yes))
	 {
	 AdSend();	 
	 Load(0);
	 }
	 else if(GUI.Button(new Rect(width/1.65f,height/1.55f,width/5.5f,height/7.5f),string.Empty,_no))
	 {
	 quit=false;
	 quitonce=true;
	 }	 
	 }
	 else if(aspect13)
	 {
	 if(rand==0)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.8f),_quit1);
	 else if(rand==1)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.8f),_quit2);
	 else if(rand==2)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.8f),_quit3);
	 else if(rand==3)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.8f),_quit4);
	 else if(rand==4)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.8f),_quit5);
	 else if(rand==5)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.8f),_quit6);
	 else if(rand==6)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.8f),_quit7);
	 else if(rand==7)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.8f),_quit8);
	 else if(rand==8)
	 GUI.DrawTexture(new Rect (width/250,height/9,width,height/4.8f),_quit9);
	 if(GUI.Button(new Rect(width/4.3f,height/1.55f,width/6,height/8.8f),string.Empty,_yes))
	 {
	 AdSend();	 
	 Load(0);
	 }
	 else if(GUI.Button(new Rect(width/1.65f,height/1.55f,width/5.5f,height/8.8f),string.Empty,_no))
	 {
	 quit=false;
	 quitonce=true;
	 }	 
	 }
      }
	 else if(aspect17)
	 {
	 // The pause title alternates between two textures every 60 GUI calls. Calls 0–59 draw the
	 // first and calls 60–119 the second, and reaching 120 wraps the counter to 0.
	 if(pausecounter<60)
	 {	
 	 GUI.DrawTexture(new Rect(width/3.65f,height/9,width/2.25f,height/6.4f),_pause_text1);
 	 pausecounter++;
	 }
	 else if(pausecounter<120)
	 {	
 	 pausecounter++;
	 if(pausecounter==120)
	 pausecounter=0;
 	 GUI.DrawTexture(new Rect(width/3.65f,height/9,width/2.25f,height/6.4f),_pause_text2);
	 }
	 // Restart and quit do not act at once. They play a click sound and set a pending flag, which
	 // Update carries out once AudioDelay finishes.
	 if(GUI.Button(new Rect(width/30,height/30,width/10.5f,height/6.2f),string.Empty,_restart))
	 {
	 Sound2();	 
 	  restartaudio=true;
	 }
	 else if(GUI.Button(new Rect(width/1.14f,height/30,width/10.5f,height/6.2f),string.Empty,_resume))
	 {
	 // Resume restores the transform saved when pausing. Since scale was sampled as 0, Scale puts
	 // back retime, or 1 if retime is 0.
	 pause=false;
	 LoadCoordinates();
	 Scale();
	 }
	 else if(GUI.Button(new Rect(width/3.6f,height/1.28f,width/2.2f,height/6.2f),string.Empty,_quit))
	 {
	 Sound2();
 	 quitaudio=true;
	 }
	 // Which sound button shows depends on the listener volume. Only exactly 1 or exactly 0 shows
	 // a button, and SoundOn and SoundOff set exactly those values.
	 if(AudioListener.volume==1)
	 {
	 if(GUI.Button(new Rect(width/27,height/1.25f,width/10.5f,height/6.2f),string.Empty,_sound_on))
	 SoundOff();
      }
	 else if(AudioListener.volume==0)
	 {
	 if(GUI.Button(new Rect(width/27,height/1.25f,width/10.5f,height/6.2f),string.Empty,_sound_off))
	 SoundOn();
      }
	 // A stored Vibro of 1 shows the off-styled button; any other value, including the unset
	 // default 0, shows the on-styled one. Pressing the on-styled button stores 1 and pressing the
	 // off-styled one stores 0, each after the sound delay.
	 if(PlayerPrefs.GetInt("Vibro")!=1)
	 {
	 if(GUI.Button(new Rect(width/1.145f,height/1.25f,width/10.5f,height/6.2f),string.Empty,_vibro_on))
	 {
	 Sound1();
 	 vibroaudio1=true;	
	 }
      }
	 else 
	 {
	 if(GUI.Button(new Rect(width/1.145f,height/1.25f,width/10.5f,height/6.2f),string.Empty,_vibro_off))
	 {
	 Sound2();
 	 vibroaudio2=true;	
	 }
      }
	 }
	 else if(aspect16)
	 {
	 if(pausecounter<60)
	 {	
 	 GUI.DrawTexture(new Rect(width/3.65f,height/9,width/2.25f,height/6.4f),_pause_text1);
 	 pausecounter++;
	 }
	 else if(pausecounter<120)
	 {	
 	 pausecounter++;
	 if(pausecounter==120)
	 pausecounter=0;
 	 GUI.DrawTexture(new Rect(width/3.65f,height/9,width/2.25f,height/6.4f),_pause_text2);
	 }
	 if(GUI.Button(new Rect(width/30,height/30,width/10,height/6.1f),string.Empty,_restart))
	 {
	 Sound2();	 
 	  restartaudio=true;
	 }
	 else if(GUI.Button(new Rect(width/1.14f,height/30,width/10,height/6.1f),string.Empty,_resume))
	 {
	 pause=false;
	 LoadCoordinates();
	 Scale();
	 }
	 else if(GUI.Button(new Rect(width/3.6f,height/1.3f,width/2.2f,height/6.2f),string.Empty,_quit))
	 {
	 Sound2();
 	 quitaudio=true;
	 }
	 if(AudioListener.volume==1)
	 {
	 if(GUI.Button(new Rect(width/27,height/1.3f,width/10,height/6.1f),string.Empty,_sound_on))
	 SoundOff();
      }
	 else if(AudioListener.volume==0)
	 {
	 if(GUI.Button(new Rect(width/27,height/1.3f,width/10,height/6.1f),string.Empty,_sound_off))
	 SoundOn();
      }
	 if(PlayerPrefs.GetInt("Vibro")!=1)
	 {
	 if(GUI.Button(new Rect(width/1.14f,height/1.3f,width/10,height/6.1f),string.Empty,_vibro_on))
	 {
	 Sound1();
 	 vibroaudio1=true;	
	 }
      }
	 else 
	 {
	 if(GUI.Button(new Rect(width/1.14f,height/1.3f,width/10,height/6.1f),string.Empty,_vibro_off))
	 {
	 Sound2();
 	 vibroaudio2=true;	
	 }
      }
	 }
	 else if(aspect15)
	 {
	 if(pausecounter<60)
	 {	
 	 GUI.DrawTexture(new Rect(width/3.7f,height/9,width/2.25f,height/6.7f),_pause_text1);
 	 pausecounter++;
	 }
	 else if(pausecounter<120)
	 {	
 	 pausecounter++;
	 if(pausecounter==120)
	 pausecounter=0;
 	 GUI.DrawTexture(new Rect(width/3.7f,height/9,width/2.25f,height/6.7f),_pause_text2);
	 }
	 if(GUI.Button(new Rect(width/30,height/30,width/10,height/6.8f),string.Empty,_restart))
	 {
	 Sound2();	 
 	  restartaudio=true;
	 }
	 else if(GUI.Button(new Rect(width/1.14f,height/30,width/10,height/6.8f),string.Empty,_resume))
	 {
	 pause=false;
	 LoadCoordinates();
	 Scale();
	 }
	 else if(GUI.Button(new Rect(width/3.6f,height/1.28f,width/2.2f,height/6.4f),string.Empty,_quit))
	 {
	 Rand(2);
	 Sound2();
 	 quitaudio=true;
	 }
	 if(AudioListener.volume==1)
	 {
	 if(GUI.Button(new Rect(width/27,height/1.25f,width/10,height/6.8f),string.Empty,_sound_on))
	 SoundOff();
      }
	 else if(AudioListener.volume==0)
	 {
	 if(GUI.Button(new Rect(width/27,height/1.25f,width/10,height/6.8f),string.Empty,_sound_off))
	 SoundOn();
      }
	 if(PlayerPrefs.GetInt("Vibro")!=1)
	 {
	 if(GUI.Button(new Rect(width/1.14f,height/1.25f,width/10,height/6.8f),string.Empty,_vibro_on))
	 {
	 Sound1();
 	 vibroaudio1=true;	
	 }
      }
	 else 
	 {
	 if(GUI.Button(new Rect(width/1.14f,height/1.25f,width/10,height/6.8f),string.Empty,_vibro_off))
	 {
	 Sound2();
 	 vibroaudio2=true;	
	 }
      }
	 }
	 else if(aspect13)
	 {
	 if(pausecounter<60)
	 {	
 	 GUI.DrawTexture(new Rect(width/3.7f,height/9,width/2.25f,height/7.6f),_pause_text1);
 	 pausecounter++;
	 }
	 else if(pausecounter<120)
	 {	
 	 pausecounter++;
	 if(pausecounter==120)
	 pausecounter=0;
 	 GUI.DrawTexture(new Rect(width/3.7f,height/9,width/2.25f,height/7.6f),_pause_text2);
	 }
	 if(GUI.Button(new Rect(width/30,height/30,width/10,height/7.7f),string.Empty,_restart))
	 {
	 Sound2();	 
 	  restartaudio=true;
	 }
	 else if(GUI.Button(new Rect(width/1.14f,height/30,width/10,height/7.7f),string.Empty,_resume))
	 {
	 pause=false;
	 LoadCoordinates();
	 Scale();
	 }
	 else if(GUI.Button(new Rect(width/3.6f,height/1.25f,width/2.2f,height/7.2f),string.Empty,_quit))
	 {
	 Sound2();
 	 quitaudio=true;
	 }
	 if(AudioListener.volume==1)
	 {
	 if(GUI.Button(new Rect(width/27,height/1.23f,width/10,height/7.7f),string.Empty,_sound_on))
	 SoundOff();
      }
	 else if(AudioListener.volume==0)
	 {
	 if(GUI.Button(new Rect(width/27,height/1.23f,width/10,height/7.7f),string.Empty,_sound_off))
	 SoundOn();
      }
	 if(PlayerPrefs.GetInt("Vibro")!=1)
	 {
	 if(GUI.Button(new Rect(width/1.14f,height/1.23f,width/10,height/7.7f),string.Empty,_vibro_on))
	 {
	 Sound1();
 	 vibroaudio1=true;	
	 }
      }
	 else 
	 {
	 if(GUI.Button(new Rect(width/1.14f,height/1.23f,width/10,height/7.7f),string.Empty,_vibro_off))
	 {
	 Sound2();
 	 vibroaudio2=true;	
	 }
      }
	 }
	 }
	else if(crashed)
	{
	 if(aspect17)
	 {
	 GUI.DrawTexture(new Rect (width/19,height/4.5f,width/1.1f,height/2.7f),_crash);
	 // The crash time is floored once, so the delay and blink count from a whole second. For
	 // example, a crash at 12.6 s stamps 12, so the prompt is enabled after 13.5 s, 0.9 s after
	 // the crash.
	 if(bg)
	 {
	 crash=Mathf.Floor(timec);
	 bg=false;
	 }
	 // taprestart is set by a touch in Update once tap is true. Load(current) is then called on
	 // every GUI call until the reload happens.
	 if(taprestart)
	 Load(current); 
	 if(tap)
	  {
	 if(Math.Abs(crash-timec)%2>0.7f)
	 GUI.DrawTexture(new Rect(width/4,height/1.2f,width/2,height/8.4f), _tap);
	 }
	 else if(timec-crash>1.5f)
	 tap=true;
	 }
	 else if(aspect16)
	 {
	 GUI.DrawTexture(new Rect (width/19,height/4.5f,width/1.1f,height/2.7f),_crash);
	 if(bg)
	 {
	 crash=Mathf.Floor(timec);
	 bg=false;
	 }
	 if(taprestart)
	 Load(current); 
	 if(tap)
	   {
	 if(Math.Abs(crash-timec)%2>0.7f)
	 GUI.DrawTexture(new Rect(width/4,height/1.2f,width/2,height/8.8f), _tap);
	 }
	 else if(timec-crash>1.5f)
	 tap=true;
	 }
	 else if(aspect15)
	 {
	 GUI.DrawTexture(new Rect (width/19,height/4.5f,width/1.1f,height/3),_crash);
	 if(bg)
	 {
	 crash=Mathf.Floor(timec);
	 bg=false;
	 }
	 if(taprestart)
	 Load(current); 
	 if(tap)
	   {
	 if(Math.Abs(crash-timec)%2>0.7f)
	 GUI.DrawTexture(new Rect(width/4,height/1.2f,width/2,height/9), _tap);
	 }
	 else if(timec-crash>1.5f)
	 tap=true;
	 }
	 else if(aspect13)
	 {
	 GUI.DrawTexture(new Rect (width/19,height/4.5f,width/1.1f,height/3.4f),_crash);
	 if(bg)
	 {
	 crash=Mathf.Floor(timec);
	 bg=false;
	 }
	 if(taprestart)
	 Load(current); 
	 if(tap)
	   {
	 if(Math.Abs(crash-timec)%2>0.7f)
	 GUI.DrawTexture(new Rect(width/4.5f,height/1.2f,width/1.8f,height/9.7f), _tap);
	 }
	 else if(timec-crash>1.5f)
	 tap=true;
	 }
      }
	else
	{
	// Reaching the in-play HUD closes the window in which a touch can skip the countdown.
	goonce=false;
	// An exact scale of 0.99 switches to the crash screen from the next call on; this call still
	// draws the HUD.
	if(scale==0.99f)
	crashed=true;
	if(aspect17)
	{
	// Restart saves the transform and the current scale before raising rewarp, so choosing No can
	// return to this state. Pause also saves the transform, then Scale records the scale in retime
	// and freezes time.
	if(GUI.Button(new Rect(width/30,height/30,width/10.5f,height/6.2f),string.Empty,_restart))
	{
	rewarp=true;	
	SaveCoordinates();
	retime=scale;
	}
	else if(GUI.Button(new Rect(width/1.14f,height/30,width/10.5f,height/6.2f),string.Empty,_pause))
	{
	pause=true;
	SaveCoordinates();
	Scale();
	}
	}
	else if(aspect16)
	{
	if(GUI.Button(new Rect(width/30,height/30,width/10,height/6.1f),string.Empty,_restart))
	{
	SaveCoordinates();
	retime=scale;
	rewarp=true;		
	}
	else if(GUI.Button(new Rect(width/1.14f,height/30,width/10,height/6.1f),string.Empty,_pause))
	{
	pause=true;
	SaveCoordinates();
	Scale();
	}
	}
	else if(aspect15)
	{
	if(GUI.Button(new Rect(width/30,height/30,width/10,height/6.7f),string.Empty,_restart))
	{
	SaveCoordinates();
	retime=scale;
	rewarp=true;		
	}
	else if(GUI.Button(new Rect(width/1.14f,height/30,width/10,height/6.7f),string.Empty,_pause))
	{
	pause=true;
	SaveCoordinates();
	Scale();
	}
	}
	else if(aspect13)
	if(GUI.Button(new Rect(width/30,height/30,width/10,height/7.7f),string.Empty,_restart))
	{
	SaveCoordinates();
	retime=scale;
	rewarp=true;	
	}
	else if(GUI.Button(new Rect(width/1.14f,height/30,width/10,height/7.7f),string.Empty,_pause))
	{
	pause=true;
	SaveCoordinates();
	Scale();
	}
	}
	}

    public virtual void  Update ()
	{
	// Pending button actions run only once audiocont is raised. This chain handles one pending
	// flag per Update call, in the order shown.
	if(vibroaudio1)
	{
	if(audiocont)
	{	
	PlayerPrefs.SetInt("Vibro",1);
	PlayerPrefs.Save();
	vibroaudio1=false;
	audiocont=false;
	}
      }
	else if(vibroaudio2)
	{
	if(audiocont)
	{	
	PlayerPrefs.SetInt("Vibro",0);
	PlayerPrefs.Save();
	vibroaudio2=false;
	audiocont=false;
	}
      }
	else if(quitaudio)
	{
	if(audiocont)
	{
	quit=true;
	quitaudio=false;
	audiocont=false;
      }
	}
	else if(restartaudio)
	{
	if(audiocont)
	{
	// When restart comes from the pause menu, scale was sampled while paused, so retime becomes 0.
	// Declining the restart then returns to the frozen pause menu without moving the transform.
	rewarp=true;	
	retime=scale;
	restartaudio=false;
	audiocont=false;
	}
	}
	// Touch handling also takes one state at a time. A first touch during the countdown jumps to
	// the banner, and a touch during the banner ends it. A touch after the crash prompt is enabled
	// restarts the level, and a touch on the finish screen advances.
	if(goonce)
	{	
	if(Input.touchCount>0)
	if(Input.GetTouch(0).phase==TouchPhase.Began)
		{
	goonce=false;
	go=true;
	}
	}
	else if(go)
	{
	// Only the Began phase of the first touch is checked, so a second finger landing while the
	// first is held does nothing.
	if(Input.touchCount>0)
	if(Input.GetTouch(0).phase==TouchPhase.Began)	
	go=false;
	}
	else if(tap)
	{
	if(Input.touchCount>0)
	if(Input.GetTouch(0).phase==TouchPhase.Began)	
	{
	// The stored CrashAd counter persists between sessions and counts restarts from the crash
	// screen. Every fourth one shows an interstitial: a stored 3 becomes 4, and 4 % 4 == 0 calls
	// AdSend.
	if(crashadbool)
	{
	crashadbool=false;
	crashad=PlayerPrefs.GetInt("CrashAd");
	PlayerPrefs.SetInt("CrashAd",crashad+1);
	PlayerPrefs.Save();
	if((crashad+1)%4==0)
	AdSend();	
	}
	taprestart=true;	
	}	
	}
	else if(finish)
	{
	if(Input.touchCount>0)
	if(Input.GetTouch(0).phase==TouchPhase.Began)
	{
	// FinishLoad, unlike Load, does not wait for the ad flag after this request.
	AdSend();
	finishnext=true;
	}
	}
	 // AudioDelay ticks once per Update while a click sound's delay is running.
	 if(audiocount)
	 AudioDelay();	
	}
	
	/// <summary>
	/// Counts Update calls after a click sound. When countaudio goes past 7, on the eighth call, it
	/// raises audiocont for Update's next pass and resets the counter.
	/// </summary>
	public virtual void  AudioDelay ()
	{
	countaudio++;
	if(countaudio>7)
	{
	audiocont=true;
	audiocount=false;
	countaudio=0;
	}
	}

	/// <summary>
	/// Stores the handle of the asynchronous scene load before yielding, so Load and FinishLoad can
	/// poll async.isDone on later calls.
	/// </summary>
	public virtual IEnumerator Loading(int lvl)
	{
	async=Application.LoadLevelAsync(lvl);
	yield return async;	
      }
	
    /// <summary>
    /// focusStatus is not read, so this runs the same way on focus gain and on focus loss. Whenever
    /// time runs at exactly 1 and the game is not paused, it saves the transform and opens the
    /// pause menu frozen. retime is left as it is, so Resume restores that value, or 1 if it is 0.
    /// </summary>
    public virtual void  OnApplicationFocus (bool focusStatus)
	{
	if(Time.timeScale==1&&!pause)
	{
	SaveCoordinates();
	Time.timeScale=0;
	pause=true;
	}
	else if(Time.timeScale==0.98f)
	{

	}
      }
	
	/// <summary>
	/// Int Random.Range excludes its maximum, so Rand(2) gives 0 or 1 and Rand(9) gives 0 to 8.
	/// </summary>
	public virtual void Rand (int range)
	{
	rand=Random.Range(0,range);	
	}

	
	/// <summary>
	/// Captures the world position and Euler angles of the object this script sits on. It is called
	/// before every pause, restart prompt and focus pause.
	/// </summary>
	public virtual void SaveCoordinates ()
	{
	xsave=transform.position.x;
	ysave=transform.position.y;
	zsave=transform.position.z;
	xsave2=transform.rotation.eulerAngles.x;
	ysave2=transform.rotation.eulerAngles.y;
	zsave2=transform.rotation.eulerAngles.z;
	}
	
	/// <summary>
	/// Writes the saved rotation back one Euler axis at a time, reading the current rotation again
	/// before each axis. It then writes the saved position back one axis at a time.
	/// </summary>
	public virtual void LoadCoordinates ()
	{
	var xr=xsave2;
	Quaternion euler=transform.rotation;
	Vector3 eulervec=euler.eulerAngles;
	eulervec.x=xr;
	euler.eulerAngles=eulervec;
	transform.rotation=euler;
	xr=ysave2;
	euler=transform.rotation;
	eulervec=euler.eulerAngles;
	eulervec.y=xr;
	euler.eulerAngles=eulervec;
	transform.rotation=euler;
	xr=zsave2;
	euler=transform.rotation;
	eulervec=euler.eulerAngles;
	eulervec.z=xr;
	euler.eulerAngles=eulervec;
	transform.rotation=euler;
	xr=xsave;
	Vector3 xv=transform.position;
	xv.x=xr;
	transform.position=xv;
	xr=ysave;
	xv=transform.position;
	xv.y=xr;
	transform.position=xv;
	xr=zsave;
	xv=transform.position;
	xv.z=xr;
	transform.position=xv;
	}

	/// <summary>
	/// Moves to the next scene: from index 3 it loads 4, and from index 14 or above it goes to 0.
	/// The first call starts the asynchronous load, and every call checks isDone before switching
	/// scenes.
	/// </summary>
	public virtual void FinishLoad ()
	{
	if(once)
	{
	once=false;
	if(current<14)
	StartCoroutine(Loading(current+1));	
	else
	StartCoroutine(Loading(0));
	}
	if(async.isDone)
	{
	if(current<14)
	Application.LoadLevel(current+1);
	else
	StartCoroutine(Loading(0));
      }
	}

	/// <summary>
	/// The first call of Load or FinishLoad starts the asynchronous load, and later calls only poll
	/// that operation. The scene switches once the load reports done; after AdSend has run, it also
	/// waits until MarkAdReady has set ad.
	/// </summary>
	public virtual void Load (int lvl)
	{
	if(once)
	{
	once=false;
	StartCoroutine(Loading(lvl));	
	}
	if(!adreq)
	{	
	if(async.isDone)
	Application.LoadLevel(lvl);
	}
	else
	{
	if(async.isDone&&ad)
	Application.LoadLevel(lvl);	
	}
	}

	/// <summary>
	/// Cancels a restart. Outside pause it restores the saved transform, then it puts back the time
	/// scale captured when restart was pressed.
	/// </summary>
	public virtual void NoRewarp ()
	{
	if(!pause)
	LoadCoordinates();
	rewarp=false;
	Time.timeScale=retime;
	}

	/// <summary>
	/// Toggles freezing based on the scale sampled in OnGUI. A nonzero scale is saved into retime
	/// and time stops; a zero scale resumes at retime, or at 1 if retime is 0. For example, running
	/// at 1 sets retime to 1 and the scale to 0, and the next call, seeing scale 0, returns to 1.
	/// </summary>
	public virtual void Scale ()
	{
	if(scale==0)
	if(retime!=0)
	Time.timeScale=retime;
	else
	Time.timeScale=1;
      else
      {
	retime=scale;
	Time.timeScale=0;
      }	
	}

	/// <summary>
	/// The Sound preference is stored inverted, 0 for on and 1 for off, and the global listener
	/// volume is set to match.
	/// </summary>
	public virtual void SoundOn ()
	{
	PlayerPrefs.SetInt("Sound",0);
	PlayerPrefs.Save();
	AudioListener.volume=1f;
	}

	public virtual void SoundOff ()
	{
	PlayerPrefs.SetInt("Sound",1);
	PlayerPrefs.Save();
	AudioListener.volume=0f;
	}

	/// <summary>
	/// Plays one of two clips, picked at random, through the GameObject's audio component and
	/// starts the delay that gates the pending button action.
	/// </summary>
	public virtual void Sound1 ()
	{
	Rand(2);
	if(rand==0)
	{
	audio.PlayOneShot(_audio1);
	audiocount=true;
	}
	else if(rand==1)
	{
	audio.PlayOneShot(_audio2);	
	audiocount=true;	
	}
	}

	/// <summary>
	/// Same as Sound1, but with the third and fourth clips.
	/// </summary>
	public virtual void Sound2 ()
	{
	Rand(2);
	if(rand==0)
	{
	audio.PlayOneShot(_audio3);
	audiocount=true;
	}
	else if(rand==1)
	{
	audio.PlayOneShot(_audio4);
	audiocount=true;
	}
	}

	/// <summary>
	/// Sets the flag that Load waits for once an interstitial has been requested.
	/// </summary>
	public virtual void MarkAdReady ()
	{
	ad=true;	
	}

	/// <summary>
	/// Shows an interstitial through the ad component unless AdsDisabled is 1, and sets adreq so
	/// that Load waits for MarkAdReady.
	/// </summary>
	public virtual void AdSend ()
	{
	if(PlayerPrefs.GetInt("AdsDisabled")!=1)
	{
	admob.SendMessage("ShowInterstitial");
	adreq=true;
	}
	}
}
