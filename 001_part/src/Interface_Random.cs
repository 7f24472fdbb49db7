/*
 * Draws the in-level interface with immediate-mode GUI: a three-step countdown, a flashing start
 * banner, a running timer, pause and quit menus, a restart prompt, a new-best banner and a crash
 * screen. It picks one of four hard-coded layouts from the screen's aspect ratio. OnGUI works as a
 * state machine whose branches are tried in a fixed order (countdown, start banner, restart
 * prompt, pause, crashed, running), driven by boolean fields that Update, the buttons and
 * OnApplicationFocus flip. Update handles touches and applies menu choices only after a short
 * sound-driven delay counted by AudioDelay. Pause and restart freeze Time.timeScale and save this
 * object's transform so resume can put it back; a time scale of exactly 0.99 is treated as the end
 * of the run, storing the best time in PlayerPrefs and showing the crash screen.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class Interface_Random : MonoBehaviour
{
	/// <summary>
	/// Countdown images, drawn in the order 3, 2, 1, with a half-second gap after each.
	/// </summary>
	public Texture countdownTexture1;
	public Texture countdownTexture2;
	public Texture countdownTexture3;
	/// <summary>
	/// _warp flashes three times after the countdown; _crash and tapTexture belong to the crash
	/// screen, _rewarp to the restart prompt and _record to the new-best banner.
	/// </summary>
	public Texture _warp;
    public Texture _crash;
    public Texture _pause_text1;
    public Texture _pause_text2;
    public Texture tapTexture;
	public Texture _black;
    public Texture _rewarp;
    public Texture _record;
	/// <summary>
	/// Sound1 picks between _audio1 and _audio2, Sound2 between _audio3 and _audio4.
	/// </summary>
	public AudioClip _audio1;
    public AudioClip _audio2;
    public AudioClip _audio3;
    public AudioClip _audio4;
	/// <summary>
	/// Every button is drawn with empty text, so its look comes entirely from these styles.
	/// </summary>
	public GUIStyle _restart;
	public GUIStyle _pause;
	public GUIStyle _yes;
	public GUIStyle noStyle;
	public GUIStyle _resume;
	public GUIStyle _quit;
	public GUIStyle _sound_on;
	public GUIStyle _sound_off;
	public GUIStyle _vibro_on;
	public GUIStyle _vibro_off;
	/// <summary>
	/// Nine quit-prompt images; Rand(9) picks one each time the quit prompt opens.
	/// </summary>
	public Texture _quit1;	
	public Texture _quit2;
	public Texture _quit3;
	public Texture _quit4;
	public Texture _quit5;
	public Texture _quit6;
	public Texture _quit7;
	public Texture _quit8;
	public Texture _quit9;
	/// <summary>
	/// Screen size in pixels, read once in Start; every GUI rectangle is a fraction of these, so a
	/// size change during the level is not picked up.
	/// </summary>
	float height;
	float width;
	/// <summary>
	/// Holds the level time seen on the previous countdown call; the countdown decides what to draw
	/// from this lagged value and stops updating it once it reaches 3 seconds.
	/// </summary>
	float counter;
	/// <summary>
	/// Time.timeSinceLevelLoad copied at the start of each OnGUI call; Update reads this copy, so
	/// it sees the value from the latest GUI pass.
	/// </summary>
	float timec;
	string time = "Time: 00 : 00 : 00.0";
	int tmp;
	/// <summary>
	/// Seconds elapsed within the current minute of the run timer.
	/// </summary>
	float begin;
	int min;
	int hour;
	string mintext;
	string hourtext;
	GameObject guitext;
	bool bg = true;
	/// <summary>
	/// Whole second, rounded down, at which the crash screen first appeared; the blinking and the
	/// tap delay are measured from it.
	/// </summary>
	float crash;
	bool rewarp;
	/// <summary>
	/// Time scale to restore when leaving a pause or the restart prompt.
	/// </summary>
	float retime; 
	/// <summary>
	/// Time.timeScale sampled at the start of each OnGUI call; Scale and the restart buttons work
	/// from this copy, not from the live value.
	/// </summary>
	float scale;
	/// <summary>
	/// async holds the level load started by Load; once makes sure only one load is ever started.
	/// </summary>
	AsyncOperation async;
	bool once = true;
    int current;
	bool pause;
	/// <summary>
	/// pausecounter and gocounter count OnGUI calls, not seconds; OnGUI runs for several events per
	/// frame, so these flash lengths depend on frame rate and event traffic.
	/// </summary>
	int pausecounter;
	bool go;
	bool goonce = true;
	int gocounter;
    bool countdown = true;
	/// <summary>
	/// Level time at which the timed run began, either at the end of the start banner or at the
	/// touch that skipped it; the timer and the stored best are measured from it.
	/// </summary>
	float gotime;
	/// <summary>
	/// Position and Euler angles of this object, captured by SaveCoordinates and put back by
	/// LoadCoordinates.
	/// </summary>
	float xsave;
	float ysave;
	float zsave;
	float xsave2;
	float ysave2;
	float zsave2;
	/// <summary>
	/// tap becomes true 1.5 s into the crash screen and lets Update accept a touch; taprestart then
	/// makes every OnGUI call ask Load to reload the level.
	/// </summary>
	bool tap;
    bool taprestart;
    bool crashed;
	bool quit;
	int rand;
	bool quitonce = true;
	bool scoreonce = true;
	float timewrite;
	/// <summary>
	/// Exactly one of these flags is set in Start, and it selects the layout for every screen.
	/// </summary>
	float aspect;
	bool aspect17;
	bool aspect16;
	bool aspect15;
	bool aspect13;
	/// <summary>
	/// Best time for this level, read in Start; it stays 0 when nothing is stored or the level
	/// index is not 1, 2 or 3.
	/// </summary>
	float record;
	bool newrecord;
	float recordtime;
	bool recordonce = true;
	/// <summary>
	/// audiocount starts the delay after a menu sound, countaudio counts Update calls, and
	/// audiocont tells Update that the pending choice may now be applied.
	/// </summary>
	int countaudio;
	bool audiocount;
    bool audiocont;
	/// <summary>
	/// Pending menu choices, each applied by Update once the sound delay ends.
	/// </summary>
	bool vibroaudio1;
	bool vibroaudio2;
	bool quitaudio;
	bool restartaudio;
    /// <summary>
    /// ad is set by EnableAd; adreq marks that an interstitial was requested, after which Load also
    /// waits for ad.
    /// </summary>
    bool ad;
    Component admob;
    bool adreq;
    /// <summary>
    /// crashadbool lets one crash screen add to the CrashAd tally only once; crashad holds the
    /// tally as read from PlayerPrefs.
    /// </summary>
    bool crashadbool = true;
    int crashad;
	
	public virtual void Start()
	{	
        height = Screen.height;
        width = Screen.width;
		// Looked up by type name; it receives SendMessage calls to request and show interstitials,
		// both skipped when the AdsDisabled key is 1.
		admob = gameObject.GetComponent("AdMob");
		if (PlayerPrefs.GetInt ("AdsDisabled") != 1) admob.SendMessage ("RequestInterstitial");
		guitext = GameObject.Find ("Score");
		// Font size follows screen width, e.g. 98 on a screen 1280 pixels wide.
		guitext.guiText.fontSize = (int)(width / 13);
        // height / (height + 0.07 * height) is 1 / 1.07, about 0.935, whatever the screen size,
        // and the x below is 1 / 3.4, about 0.294; GUIText positions are in viewport units, so the
        // score sits near the top left.
        float y = height / (height + 0.07f * height);
		Vector3 pos = guitext.transform.position;
		pos.y = y;
        guitext.transform.position = pos;
        float x = width / (width + 2.4f * width);
		Vector3 pos2 = guitext.transform.position;
		pos2.x = x;
		guitext.transform.position = pos2;
        current = Application.loadedLevel;
        
        // Picks the layout: 1920x1080 gives 1.78 and the 16:9 layout, 1280x800 gives 1.6, and
        // 960x640 gives 1.5. 1024x768 (1.33), or any narrower or portrait screen, falls through to
        // the 4:3 layout.
        aspect = width / height;
		if (aspect >= 1.7f) aspect17 = true; //16:9
		else if (aspect >= 1.6f) aspect16 = true; //16:10
		else if (aspect >= 1.5f) aspect15 = true; //3:2
		else aspect13 = true; //4:3
        
        // Only level indices 1, 2 and 3 have a stored best; these keys match the ones OnGUI writes
        // when a run ends.
        if (current == 1) record = PlayerPrefs.GetFloat ("Easy");
        else if (current == 2) record = PlayerPrefs.GetFloat ("Normal");
        else if (current == 3) record = PlayerPrefs.GetFloat ("Hard");
	}
	//Main loop for interface
	public virtual void OnGUI()
	{
		// Both values are sampled once per call, so every branch below sees the same numbers.
		timec = Time.timeSinceLevelLoad;
		scale = Time.timeScale;
		// Any return to full speed clears the pause flag here, including a resume that restores a
		// retime of 1.
		if (scale == 1) pause = false;
		// The first matching branch wins each call, so their order sets which screen has priority;
		// for example the restart prompt is drawn instead of the pause menu while both flags are
		// set.
		if (!go && countdown){
			if(aspect17){
				// counter changes only inside these steps: 0-0.5 s shows 3, 1-1.5 s shows 2 and
				// 2-2.5 s shows 1, with blanks in between. The first call that finds counter
				// between 3 and 3.5 starts the banner. Because counter holds the previous call's
				// time, each step switches one call late.
				if (counter < 0.5f){
					GUI.DrawTexture(new Rect(width / 2.9f, height / 10, width / 3.3f, height / 1.3f), countdownTexture3);
					counter = timec;
                } else if (counter < 1) counter = timec;
                else if (counter < 1.5f) {
                    GUI.DrawTexture(new Rect(width / 2.9f, height / 10, width / 3.3f, height / 1.3f), countdownTexture2);
					counter = timec;
                } else if (counter < 2) counter = timec;
                else if (counter < 2.5f) {
                    GUI.DrawTexture(new Rect(width / 2.9f, height / 10, width / 3.3f, height / 1.3f), countdownTexture1);
					counter = timec;
                } else if (counter < 3) counter = timec;
                else if (counter < 3.5f){
					// Clearing goonce stops Update from treating a touch as a skip of the
					// countdown.
					go = true; goonce = false;
                }
			} else if(aspect16){
				if (counter < 0.5f){
                    GUI.DrawTexture(new Rect(width / 3, height / 10, width / 3, height / 1.3f), countdownTexture3);
					counter = timec;
                } else if (counter < 1) counter = timec;
                else if (counter < 1.5f) {
                    GUI.DrawTexture(new Rect(width / 3, height / 10, width / 3, height / 1.3f), countdownTexture2);
					counter = timec;
                } else if (counter < 2) counter = timec;
                else if (counter < 2.5f) {
                    GUI.DrawTexture(new Rect(width / 3, height / 10, width / 3, height / 1.3f), countdownTexture1);
					counter = timec;
                } else if (counter < 3) counter = timec;
                else if (counter < 3.5f){
					go = true; goonce = false;
                }
            } else if(aspect15){
				if (counter < 0.5f){
                    GUI.DrawTexture(new Rect(width / 3.15f, height / 8, width / 2.8f, height / 1.35f), countdownTexture3);
					counter = timec;
                } else if (counter < 1) counter = timec;
                else if (counter < 1.5f) {
                    GUI.DrawTexture(new Rect(width / 3.15f, height / 8, width / 2.8f, height / 1.35f), countdownTexture2);
					counter = timec;
                } else if (counter < 2) counter = timec;
                else if (counter < 2.5f) {
                    GUI.DrawTexture(new Rect(width / 3.15f, height / 8, width / 2.8f, height / 1.35f), countdownTexture1);
					counter = timec;
                } else if (counter < 3) counter = timec;
                else if (counter < 3.5f){
					go = true; goonce = false;
                }
			} else if(aspect13){
				if (counter < 0.5f){
                    GUI.DrawTexture(new Rect(width / 3, height / 5.3f, width / 3, height / 1.6f), countdownTexture3);
					counter = timec;
                } else if (counter < 1) counter = timec;
                else if (counter < 1.5f) {
                    GUI.DrawTexture(new Rect(width / 3, height / 5.3f, width / 3, height / 1.6f), countdownTexture2);
					counter = timec;
                } else if (counter < 2) counter = timec;
                else if (counter < 2.5f) {
                    GUI.DrawTexture(new Rect(width / 3, height / 5.3f, width / 3, height / 1.6f), countdownTexture1);
					counter = timec;
                } else if (counter < 3) counter = timec;
                else if (counter < 3.5f){
					go = true; goonce = false;
				}
			}
		} else if(go){
			// Forces normal speed and ends the countdown for good; gocounter then runs 0-59 drawn,
			// 60-119 blank, 120-179 drawn, 180-239 blank and 240-299 drawn, giving three flashes
			// of _warp.
			Time.timeScale = 1; countdown = false;
			if(aspect17){
				if (gocounter < 60) { 
					GUI.DrawTexture(new Rect(width / 14, height / 7, width / 1.15f, height / 2.75f), _warp);
					gocounter ++; 
				} else if (gocounter < 120) gocounter ++;
				else if (gocounter < 180) {
					GUI.DrawTexture(new Rect(width / 14, height / 7, width / 1.15f, height / 2.75f), _warp); 
					gocounter ++; 
				} else if(gocounter < 240) gocounter ++;
				else if(gocounter < 300) {
					GUI.DrawTexture(new Rect(width / 14, height / 7, width / 1.15f, height / 2.75f), _warp);
					gocounter ++;
				} else if (gocounter > 299) {
					// The run clock starts here unless a touch in Update already ended the banner
					// and set gotime itself.
					gotime = Time.timeSinceLevelLoad;
					go = false;
				}
			} else if(aspect16){
				if (gocounter < 60) { 
					GUI.DrawTexture(new Rect(width / 14, height / 7, width / 1.15f, height / 2.8f), _warp);
					gocounter ++; 
				} else if (gocounter < 120) gocounter ++;
				else if (gocounter < 180) {
					GUI.DrawTexture(new Rect(width / 14, height / 7, width / 1.15f, height / 2.8f), _warp); 
					gocounter ++; 
				} else if(gocounter < 240) gocounter ++;
				else if(gocounter < 300) {
					GUI.DrawTexture(new Rect(width / 14, height / 7, width / 1.15f, height / 2.8f), _warp);
					gocounter ++;
				} else if (gocounter > 299) {
					gotime = Time.timeSinceLevelLoad;
					go = false;
				}
			} else if(aspect15){
				if (gocounter < 60) { 
					GUI.DrawTexture(new Rect(width / 14, height / 7, width / 1.15f, height / 2.9f), _warp);
					gocounter ++; 
				} else if (gocounter < 120) gocounter ++;
				else if (gocounter < 180) {
					GUI.DrawTexture(new Rect(width / 14, height / 7, width / 1.15f, height / 2.9f), _warp); 
					gocounter ++; 
				} else if(gocounter < 240) gocounter ++;
				else if(gocounter < 300) {
					GUI.DrawTexture(new Rect(width / 14, height / 7, width / 1.15f, height / 2.9f), _warp);
					gocounter ++;
				} else if (gocounter > 299){ 
					gotime = Time.timeSinceLevelLoad;
					go = false;
				}
			} else if(aspect13){
				if (gocounter < 60) { 
					GUI.DrawTexture(new Rect(width / 20, height / 7, width / 1.1f, height / 3.1f), _warp);
					gocounter ++; 
				} else if (gocounter < 120) gocounter ++;
				else if (gocounter < 180) {
					GUI.DrawTexture(new Rect(width / 20, height / 7, width / 1.1f, height / 3.1f), _warp); 
					gocounter ++; 
				} else if(gocounter < 240) gocounter ++;
				else if(gocounter < 300) {
					GUI.DrawTexture(new Rect(width / 20, height / 7, width / 1.1f, height / 3.1f), _warp);
					gocounter ++;
				} else if (gocounter > 299){ 
					gotime = Time.timeSinceLevelLoad;
					go = false;
				}
			}
		} else if(rewarp){
			// Time stays frozen while the prompt is up; No restores retime, which was captured
			// when the prompt was opened.
			Time.timeScale = 0;
			guitext.guiText.enabled = false;	
			if(aspect17){			
				GUI.DrawTexture(new Rect(0, 0, width, height), _black);
				GUI.DrawTexture (new Rect (width / 5.8f, height / 9, width / 1.5f, height / 4.6f), _rewarp);	
				// Yes calls Load once per click, and Load only switches level if the async load
				// has finished by then (and, after an interstitial, once EnableAd has run).
				if(GUI.Button(new Rect(width / 4.2f, height / 1.55f, width / 6, height / 6.7f), "", _yes)){
					Load(current);
				} else if(GUI.Button(new Rect(width / 1.65f, height / 1.55f, width / 5.5f, height / 6.7f), "", noStyle)){
					// When the prompt was opened from the pause menu, the transform and score are
					// left for the pause menu's resume button; retime was 0 in that case, so time
					// stays frozen.
					if(!pause){ LoadCoordinates();
						guitext.guiText.enabled = true;
					}
					rewarp = false;
					Time.timeScale = retime;
				}
			} else if(aspect16){			
				GUI.DrawTexture (new Rect(0, 0, width, height), _black);
				GUI.DrawTexture (new Rect(width / 5.8f, height / 9, width / 1.5f, height / 4.6f), _rewarp);	
				if(GUI.Button (new Rect (width / 4.2f, height / 1.55f, width / 6, height / 6.9f), "", _yes)) {
					Load(current);
				} else if(GUI.Button(new Rect(width / 1.65f, height / 1.55f, width / 5.5f, height / 6.9f), "", noStyle)){
					if(!pause){ LoadCoordinates();
						guitext.guiText.enabled = true;
					}
					rewarp = false;
					Time.timeScale = retime;
				}
			} else if(aspect15){			
				GUI.DrawTexture (new Rect(0, 0, width, height), _black);
				GUI.DrawTexture (new Rect(width / 5.8f, height / 9, width / 1.5f, height / 4.6f), _rewarp);	
				if(GUI.Button (new Rect (width / 4.2f, height / 1.55f, width / 6, height / 7), "", _yes)) {	
					Load(current);
				} else if(GUI.Button(new Rect(width / 1.65f, height / 1.55f, width / 5.5f, height / 7), "", noStyle)){
					if(!pause){ LoadCoordinates();
						guitext.guiText.enabled = true;
					}
					rewarp = false;
					Time.timeScale = retime;
				}
			} else if(aspect13){			
				GUI.DrawTexture(new Rect(0, 0, width, height), _black);
				GUI.DrawTexture(new Rect(width / 6.6f, height / 7, width / 1.4f, height / 4.9f), _rewarp);
				
				if(GUI.Button(new Rect(width / 4.3f, height / 1.55f, width / 6, height / 8.8f), "", _yes)){
					Load(current);
				} else if(GUI.Button(new Rect(width / 1.65f, height / 1.55f, width / 5.5f, height / 8.8f), "", noStyle)){
					if(!pause){ LoadCoordinates();
						guitext.guiText.enabled = true;
					}
					rewarp = false;
					Time.timeScale = retime;
				}
			}
		} else if(pause){
			guitext.guiText.enabled = false;
			GUI.DrawTexture(new Rect(0, 0, width, height), _black);	
			// quit is set by Update after the quit button's sound delay; one of nine images is
			// picked per opening, and No sets quitonce again so the next opening picks afresh.
			if(quit){
				if(quitonce){
					Rand(9);
					quitonce = false;
				} 
				if(aspect17){
					if(rand == 0) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.2f), _quit1);
					else if(rand == 1) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.2f), _quit2);
					else if(rand == 2) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.2f), _quit3);
					else if(rand == 3) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.2f), _quit4);
					else if(rand == 4) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.2f), _quit5);
					else if(rand == 5) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.2f), _quit6);
					else if(rand == 6) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.2f), _quit7);
					else if(rand == 7) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.2f), _quit8);
				    else if(rand == 8) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.2f), _quit9);
					
					// Yes shows an interstitial if ads are enabled, then asks Load for level index
					// 0.
					if(GUI.Button(new Rect(width / 4.2f, height / 1.55f, width / 6, height / 6.7f), "", _yes)){
						AdSend();
						Load(0);
					} else if(GUI.Button(new Rect(width / 1.65f, height / 1.55f, width / 5.5f, height / 6.7f), "", noStyle)){
						quit = false;
						quitonce = true;
					}
				} else if(aspect16){
					if(rand == 0) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.2f), _quit1);
					else if(rand == 1) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.2f), _quit2);
					else if(rand == 2) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.2f), _quit3);
					else if (rand == 3) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.2f), _quit4);
					else if (rand == 4) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.2f), _quit5);
					else if (rand == 5) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.2f), _quit6);
					else if (rand == 6) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.2f), _quit7);
					else if (rand == 7) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.2f), _quit8);
				    else if (rand == 8) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.2f), _quit9);
					
					if(GUI.Button(new Rect(width / 4.2f, height / 1.55f, width / 6, height / 6.9f), "", _yes)){
						AdSend();
                        Load(0);
					} else if(GUI.Button(new Rect(width / 1.65f, height / 1.55f, width / 5.5f, height / 6.9f), "", noStyle)){
						quit = false;
						quitonce = true;
					}
				} else if(aspect15){
					if(rand == 0) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.4f), _quit1);
					else if(rand == 1) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.4f), _quit2);
					else if(rand == 2) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.4f), _quit3);
					else if (rand == 3) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.4f), _quit4);
					else if (rand == 4) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.4f), _quit5);
					else if (rand == 5) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.4f), _quit6);
					else if (rand == 6) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.4f), _quit7);
					else if (rand == 7) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.4f), _quit8);
				    else if(rand == 8) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.4f), _quit9);
					
					if(GUI.Button(new Rect(width / 4.2f, height / 1.55f, width / 6, height / 7.5f), "", _yes)){
						AdSend();
                        Load(0);
					} else if(GUI.Button(new Rect(width / 1.65f, height / 1.55f, width / 5.5f, height / 7.5f), "", noStyle)){
						quit = false;
						quitonce = true;
					}
				} else if(aspect13){
					if(rand == 0) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.8f), _quit1);
					else if(rand == 1) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.8f), _quit2);
					else if(rand == 2) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.8f), _quit3);
					else if (rand == 3) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.8f), _quit4);
					else if (rand == 4) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.8f), _quit5);
					else if (rand == 5) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.8f), _quit6);
					else if (rand == 6) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.8f), _quit7);
					else if (rand == 7) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.8f), _quit8);
				    else if(rand == 8) GUI.DrawTexture(new Rect(width / 250, height / 9, width, height / 4.8f), _quit9);
					
					if(GUI.Button(new Rect(width / 4.3f, height / 1.55f, width / 6, height / 8.8f), "", _yes)){
						AdSend();
                        Load(0);
					} else if(GUI.Button(new Rect(width / 1.65f, height / 1.55f, width / 5.5f, height / 8.8f), "", noStyle)){
						quit = false;
                        quitonce = true;
					}
				}
			} else if(aspect17){
				// The pause title alternates between two images every 60 OnGUI calls, and
				// pausecounter wraps to 0 on reaching 120.
				if (pausecounter < 60){
					GUI.DrawTexture(new Rect(width / 3.65f, height / 9, width / 2.25f, height / 6.4f), _pause_text1);
					pausecounter ++; 
				} else if(pausecounter < 120){
					pausecounter ++;
					if (pausecounter == 120) pausecounter = 0; 
					GUI.DrawTexture(new Rect(width / 3.65f, height / 9, width / 2.25f, height / 6.4f), _pause_text2);
				}	
				// Restart and quit only play a sound and set a pending flag; Update applies them
				// after AudioDelay's count, so the sound starts before the screen changes.
				if(GUI.Button(new Rect(width / 30, height / 30, width / 10.5f, height / 6.2f), "", _restart)){
					Sound2();
					restartaudio = true;
				} else if(GUI.Button(new Rect(width / 1.14f, height / 30, width / 10.5f, height / 6.2f), "", _resume)){
					pause = false;
					guitext.guiText.enabled = true;
					LoadCoordinates ();
					Scale();
				} else if(GUI.Button (new Rect (width / 3.6f, height / 1.28f, width / 2.2f, height / 6.2f), "", _quit)) {
					Rand(2);
					Sound2();
					quitaudio = true;
				}		
				// Only volumes of exactly 1 and 0 get a toggle; any other listener volume shows
				// neither button.
				if(AudioListener.volume == 1){
					if(GUI.Button(new Rect(width / 27, height / 1.25f, width / 10.5f, height / 6.2f), "", _sound_on)) SoundOff();
				} else if(AudioListener.volume == 0){
					if(GUI.Button(new Rect(width / 27, height / 1.25f, width / 10.5f, height / 6.2f), "", _sound_off)) SoundOn();
				}				
				// A Vibro value of 1 shows the off-style button. Any other value, including a
				// missing key (read as 0), shows the on-style button, so the else-branch check
				// only runs when Vibro is 1.
				if(PlayerPrefs.GetInt ("Vibro") != 1){
					if(GUI.Button(new Rect(width / 1.145f, height / 1.25f, width / 10.5f, height / 6.2f), "", _vibro_on)){
						Sound1();
						vibroaudio1 = true;
					}
				} else if(PlayerPrefs.GetInt ("Vibro") != 0) {
					if(GUI.Button(new Rect(width / 1.145f, height / 1.25f, width / 10.5f, height / 6.2f), "", _vibro_off)){
						Sound2();
						vibroaudio2 = true;
					}
				}
			} else if(aspect16){
				if (pausecounter < 60){
					GUI.DrawTexture(new Rect(width / 3.65f, height / 9, width / 2.25f, height / 6.4f), _pause_text1);
					pausecounter ++; 
				} else if(pausecounter < 120){
					pausecounter ++;
                    if (pausecounter == 120) pausecounter = 0; 
					GUI.DrawTexture(new Rect(width / 3.65f, height / 9, width / 2.25f, height / 6.4f), _pause_text2);
				}
				if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 6.1f), "", _restart)){
					Sound2();
					restartaudio = true;
				} else if(GUI.Button(new Rect(width / 1.14f, height / 30, width / 10, height / 6.1f), "", _resume)){
					pause = false;
					guitext.guiText.enabled = true;
					LoadCoordinates ();
					Scale();
				} else if(GUI.Button(new Rect(width / 3.6f, height / 1.3f, width / 2.2f, height / 6.2f), "", _quit)) {
					Sound2();
					quitaudio = true;
				}		
				if(AudioListener.volume == 1){
					if(GUI.Button(new Rect(width / 27, height / 1.3f, width / 10, height / 6.1f), "", _sound_on)) SoundOff();
				} else if(AudioListener.volume == 0){
					if(GUI.Button(new Rect(width / 27, height / 1.3f, width / 10, height / 6.1f), "", _sound_off)) SoundOn();
				}
				if(PlayerPrefs.GetInt ("Vibro") != 1){
					if(GUI.Button(new Rect(width / 1.14f, height / 1.3f, width / 10, height / 6.1f), "", _vibro_on)){
						Sound1();
						vibroaudio1 = true;
					}
				} else if(PlayerPrefs.GetInt ("Vibro") != 0) {
					if(GUI.Button(new Rect(width / 1.14f, height / 1.3f, width / 10, height / 6.1f), "", _vibro_off)){
						Sound2();
						vibroaudio2 = true;
					}
				}
			} else if(aspect15){	
				if (pausecounter < 60){
					GUI.DrawTexture(new Rect(width / 3.7f, height / 9, width / 2.25f, height / 6.7f), _pause_text1);
					pausecounter ++; 
                } else if(pausecounter < 120){
					pausecounter ++;
					if (pausecounter == 120) pausecounter = 0; 
					GUI.DrawTexture(new Rect(width / 3.7f, height / 9, width / 2.25f, height / 6.7f), _pause_text2);
				}	
				if(GUI.Button (new Rect (width / 30, height / 30, width / 10, height / 6.8f), "", _restart)) {
					Sound2();
					restartaudio = true;
				} else if(GUI.Button(new Rect(width / 1.14f, height / 30, width / 10, height / 6.8f), "", _resume)){
					pause = false;
					guitext.guiText.enabled = true;
					LoadCoordinates ();
					Scale();
				} else if(GUI.Button(new Rect(width / 3.6f, height / 1.28f, width / 2.2f, height / 6.4f), "", _quit)) {
					Sound2();
					quitaudio = true;		
				}		
				if(AudioListener.volume == 1){
					if(GUI.Button(new Rect(width / 27, height / 1.25f, width / 10, height / 6.8f), "", _sound_on)) SoundOff();
				} else if(AudioListener.volume == 0){
					if(GUI.Button(new Rect(width / 27, height / 1.25f, width / 10, height / 6.8f), "", _sound_off)) SoundOn();
				}
				if(PlayerPrefs.GetInt ("Vibro") != 1){
					if(GUI.Button(new Rect(width / 1.14f, height / 1.25f, width / 10, height / 6.8f), "", _vibro_on)){
						Sound1();
						vibroaudio1 = true;
					}
				} else if(PlayerPrefs.GetInt ("Vibro") != 0) {
					if(GUI.Button(new Rect(width / 1.14f, height / 1.25f, width / 10, height / 6.8f), "", _vibro_off)){
						Sound2();
						vibroaudio2 = true;
					}
				}
			} else if(aspect13){
				if (pausecounter < 60){
					GUI.DrawTexture(new Rect(width / 3.7f, height / 9, width / 2.25f, height / 7.6f), _pause_text1);
					pausecounter ++; 
				} else if(pausecounter < 120){
					pausecounter ++;
					if (pausecounter == 120) pausecounter = 0; 
					GUI.DrawTexture(new Rect(width / 3.7f, height / 9, width / 2.25f, height / 7.6f), _pause_text2);
				}
				if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 7.7f), "", _restart)){
					Sound2();
					restartaudio = true;
				} else if(GUI.Button(new Rect(width / 1.14f, height / 30, width / 10, height / 7.7f), "", _resume)){
					pause = false;
					guitext.guiText.enabled = true;
                    LoadCoordinates();
					Scale();
				} else if(GUI.Button(new Rect(width / 3.6f, height / 1.25f, width / 2.2f, height / 7.2f), "", _quit)) {
					Sound2();
					quitaudio = true;		
				}		
				if(AudioListener.volume == 1){
					if(GUI.Button(new Rect(width / 27, height / 1.23f, width / 10, height / 7.7f), "", _sound_on)) SoundOff();
				} else if(AudioListener.volume == 0){
					if(GUI.Button(new Rect(width / 27, height / 1.23f, width / 10, height / 7.7f), "", _sound_off)) SoundOn();
				}
				if(PlayerPrefs.GetInt ("Vibro") != 1){
					if(GUI.Button(new Rect(width / 1.14f, height / 1.23f, width / 10, height / 7.7f), "", _vibro_on)){
						Rand(2);
						Sound1();
						vibroaudio1 = true;
					}
				} else if(PlayerPrefs.GetInt ("Vibro") != 0) {
					if(GUI.Button(new Rect(width / 1.14f, height / 1.23f, width / 10, height / 7.7f), "", _vibro_off)){
						Sound2();
						vibroaudio2 = true;
					}
				}
			}
		} else if(crashed){	
			if(aspect17){
                GUI.DrawTexture(new Rect(width / 19, height / 4.5f, width / 1.1f, height / 2.7f), _crash);	
			
				// bg makes the crash time be captured on the first crash-screen call only, rounded
				// down to a whole second.
				if(bg) {
					crash = (float)Math.Floor(timec);
					bg = false;
				}	
				
				// Blinks the score on a 2 s cycle: with crash = 12, timec 12.5 gives 0.5 (hidden)
				// and timec 13.2 gives 1.2 (shown), so the text is visible for 1.3 s of every 2 s.
				if (Math.Abs(crash - timec) % 2 > 0.7f) guitext.guiText.enabled = true;
				else guitext.guiText.enabled = false;		
				// Once a touch has set taprestart, Load runs on every GUI pass, which lets it keep
				// polling until the async load, and any ad, is done.
				if(taprestart) Load(current);
				// Touches are not accepted until tap is set, 1.5 s after crash; the tap image then
				// blinks in step with the score.
				if(tap){
					if (Math.Abs(crash - timec) % 2 > 0.7f){
                        GUI.DrawTexture(new Rect(width / 4, height / 1.2f, width / 2, height / 8.4f), tapTexture);
					}
                } else if(Time.timeSinceLevelLoad - crash > 1.5f) tap = true;
			} else if(aspect16){
                GUI.DrawTexture(new Rect(width / 19, height / 4.5f, width / 1.1f, height / 2.7f), _crash);
				
				if(bg) {
					crash = (float)Math.Floor(timec);
					bg = false;
				}	
				
				if (Math.Abs(crash - timec) % 2 > 0.7f) guitext.guiText.enabled = true;
				else guitext.guiText.enabled = false;		
				if(taprestart) Load(current);
				if(tap){
					if (Math.Abs(crash - timec) % 2 > 0.7f){
                        GUI.DrawTexture(new Rect(width / 4, height / 1.2f, width / 2, height / 8.8f), tapTexture);
					}
                } else if(Time.timeSinceLevelLoad - crash > 1.5f) tap = true;
			} else if(aspect15){
                GUI.DrawTexture(new Rect(width / 19, height / 4.5f, width / 1.1f, height / 3), _crash);
				
				if(bg) {
					crash = (float)Math.Floor(timec);
					bg = false;
				}	
				
				if (Math.Abs(crash - timec) % 2 > 0.7f) guitext.guiText.enabled = true;
				else guitext.guiText.enabled = false;	
				if(taprestart) Load(current);
				if(tap){
					if (Math.Abs(crash - timec) % 2 > 0.7f){
                        GUI.DrawTexture(new Rect(width / 4, height / 1.2f, width / 2, height / 9), tapTexture);
					}
                } else if(Time.timeSinceLevelLoad - crash > 1.5f) tap = true;
			} else if(aspect13){
                GUI.DrawTexture(new Rect(width / 19, height / 4.5f, width / 1.1f, height / 3.4f), _crash);
				
				if(bg) {
					crash = (float)Math.Floor(timec);
					bg = false;
				}	
				
				if (Math.Abs(crash - timec) % 2 > 0.7f)	guitext.guiText.enabled = true;
				else guitext.guiText.enabled = false;
				
				if(taprestart) Load(current);
				if(tap){
					if (Math.Abs(crash - timec) % 2 > 0.7f){
                        GUI.DrawTexture(new Rect(width / 4.5f, height / 1.2f, width / 1.8f, height / 9.7f), tapTexture);
					}
                } else if(Time.timeSinceLevelLoad - crash > 1.5f)tap = true;
			}
		} else {
			// Reaching the running state also turns off the countdown skip in Update.
			goonce = false;
			// Update keeps setting newrecord while the run beats the stored best, and recordonce
			// fixes recordtime at the first occurrence. The banner therefore shows for 0-1,
			// 1.3-2.3 and 2.6-3.6 s after that moment, then is cleared on every call and stays
			// hidden.
			if(newrecord){
				if(recordonce){
					recordonce = false;
					recordtime = timec;
				}
                if(aspect17){
					if(timec - recordtime < 1)
						GUI.DrawTexture(new Rect(width / 14, height / 4.5f, width / 1.15f, height / 4.5f), _record);
					else if(timec - recordtime < 1.3f) { }
					else if(timec - recordtime < 2.3f)
						GUI.DrawTexture(new Rect(width / 14, height / 4.5f, width / 1.15f, height / 4.5f), _record);
					else if(timec - recordtime < 2.6f) { }
					else if(timec - recordtime < 3.6f)
						GUI.DrawTexture(new Rect(width / 14, height / 4.5f, width / 1.15f, height / 4.5f), _record);
					else newrecord = false;
				} else if(aspect16){
					if(timec - recordtime < 1)
						GUI.DrawTexture(new Rect(width / 14, height / 4.5f, width / 1.15f, height / 4.7f), _record);
					else if(timec - recordtime < 1.3f) { }
					else if(timec - recordtime < 2.3f)
						GUI.DrawTexture(new Rect(width / 14, height / 4.5f, width / 1.15f, height / 4.7f), _record);
					else if(timec - recordtime < 2.6f) { }
					else if(timec - recordtime < 3.6f)
						GUI.DrawTexture(new Rect(width / 14, height / 4.5f, width / 1.15f, height / 4.7f), _record);
					else newrecord = false;
				} else if(aspect15){
					if(timec - recordtime < 1)
						GUI.DrawTexture(new Rect(width / 14, height / 4.5f, width / 1.15f, height / 5.2f), _record);
					else if(timec - recordtime < 1.3f) { }
					else if(timec - recordtime < 2.3f)
						GUI.DrawTexture(new Rect(width / 14, height / 4.5f, width / 1.15f, height / 5.2f), _record);
					else if(timec - recordtime < 2.6f) { }
					else if(timec - recordtime < 3.6f)
						GUI.DrawTexture(new Rect(width / 14, height / 4.5f, width / 1.15f, height / 5.2f), _record);
					else newrecord = false;
				} else if(aspect13){
					if(timec - recordtime < 1)
						GUI.DrawTexture(new Rect(width / 14, height / 4.5f, width / 1.15f, height / 6), _record);
					else if(timec - recordtime < 1.3f) { }
					else if(timec - recordtime < 2.3f)
						GUI.DrawTexture(new Rect(width / 14, height / 4.5f, width / 1.15f, height / 6), _record);
					else if(timec - recordtime < 2.6f) { }
					else if(timec - recordtime < 3.6f)
						GUI.DrawTexture(new Rect(width / 14, height / 4.5f, width / 1.15f, height / 6), _record);
					else newrecord = false;
				}
			}
			
			// An exact time scale of 0.99 ends the run: the time since gotime is written as the
			// level's best only if it is larger, only once because of scoreonce, and the crash
			// screen takes over from the next call.
			if (scale == 0.99f) {
                if (current == 1){
                    if (scoreonce) {
                        scoreonce = false;
                        timewrite = timec - gotime;
                        if (PlayerPrefs.GetFloat("Easy") < timewrite) {
                            PlayerPrefs.SetFloat("Easy", timewrite);
                            PlayerPrefs.Save();
                        }
                    }
                } else if (current == 2){
                    if (scoreonce) {
                        scoreonce = false;
                        timewrite = timec - gotime;
                        if (PlayerPrefs.GetFloat("Normal") < timewrite) {
                            PlayerPrefs.SetFloat("Normal", timewrite);
                            PlayerPrefs.Save();
                        }
                    }
                } else if (current == 3){
                    if (scoreonce){
                        scoreonce = false;
                        timewrite = timec - gotime;
                        if (PlayerPrefs.GetFloat("Hard") < timewrite) {
                            PlayerPrefs.SetFloat("Hard", timewrite);
                            PlayerPrefs.Save();
                        }
                    }
                }
				crashed = true;
			}
			
			if(aspect17){
				// This restart opens the prompt directly, with no sound delay, and remembers the
				// current scale so No can resume at it.
				if(GUI.Button(new Rect(width / 30, height / 30, width / 10.5f, height / 6.2f), "", _restart)){
					rewarp = true;
					SaveCoordinates();
					retime = scale;
                } else if(GUI.Button(new Rect(width / 1.14f, height / 30, width / 10.5f, height / 6.2f), "", _pause)){
					// Pause saves the transform and calls Scale, which stores the current scale in
					// retime and freezes time.
					pause = true;
					SaveCoordinates();
					Scale();
				}
			} else if(aspect16){
				if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 6.1f), "", _restart)){
					rewarp = true;
					SaveCoordinates();
					retime = scale;
				} else if(GUI.Button(new Rect(width / 1.14f, height / 30, width / 10, height / 6.1f), "", _pause)){
					pause = true;
					SaveCoordinates();
					Scale();
				}
			} else if(aspect15){
				if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 6.7f), "", _restart)){
					rewarp = true;
					SaveCoordinates();
					retime = scale;
 				} else if(GUI.Button(new Rect(width / 1.14f, height / 30, width / 10, height / 6.7f), "", _pause)){
					pause = true;
					SaveCoordinates();
					Scale();
				}
			} else if(aspect13){
				if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 7.7f), "", _restart)){
					rewarp = true;
					SaveCoordinates();
					retime = scale;
				} else if(GUI.Button(new Rect(width / 1.14f, height / 30, width / 10, height / 7.7f), "", _pause)){
					pause = true;
					SaveCoordinates();
					Scale();	
				}
			}
			// begin is the seconds into the current minute; e.g. 3725.4 s after gotime, with hour
			// 1 and min 2, gives begin 5.4, shown as Time: 01 : 02 : 05.4.
			begin = timec - gotime - hour*3600 - min*60;
			// begin is zero or below right after gotime is set, and the text stays hidden until it
			// grows.
			if(begin > 0){
				// Minutes advance one at a time through min++ below and roll into an hour on
				// passing 59.
				if(min > 59){
					hour ++;
					min = 0;
				}
                if (min >= 10) mintext = "" + min;
				else mintext = "0" + min;
				if(hour > 9) hourtext = "" + hour;
				else hourtext = "0" + hour;
				// At the 0.99 scale the text stops updating, so the final time stays in place for
				// the crash-screen blink.
				if(scale != 0.99f){
					guitext.guiText.enabled = true;
					// The text is cut from begin's default string: 7.4567 becomes 7.4 with a 0 in
					// front, and 42.318 becomes 42.3. At 60 or more, min is bumped instead, and
					// the next call shows the wrapped value.
					tmp = (int)Math.Floor(begin);
					if(tmp < 10){
						time = begin.ToString().Substring(0, 3);
                        guitext.guiText.text = "Time: " + hourtext + " : " + mintext + " : 0" + time;
                    } else if(tmp < 60){
						time = begin.ToString().Substring(0, 4);
                        guitext.guiText.text = "Time: " + hourtext + " : " + mintext + " : " + time;
                    } else min ++;
				}
			} else guitext.guiText.enabled = false;
		}	
	}
    //Update
    public virtual void Update()
    {
        // At most one pending menu choice is served per call, in this order, and only after
        // AudioDelay has set audiocont; each choice clears audiocont, so the next one needs a new
        // sound delay.
        if (vibroaudio1){
			if(audiocont){
				// Pressing the on-style button stores 1 and the off-style button stores 0, so
				// OnGUI shows the other button afterwards.
				PlayerPrefs.SetInt("Vibro", 1);
				PlayerPrefs.Save();
				vibroaudio1 = false; audiocont = false;
			}
		} else if(vibroaudio2){
			if(audiocont){
				PlayerPrefs.SetInt("Vibro", 0);
				PlayerPrefs.Save();
				vibroaudio2 = false; audiocont = false;
			}
		} else if(quitaudio){
			if(audiocont){
				quit = true; quitaudio = false; audiocont = false;
			}
		} else if(restartaudio){
			if(audiocont){
				// retime takes scale, which is 0 while paused, so No on the prompt leaves time
				// frozen for the pause menu.
				rewarp = true;
				retime = scale;
				restartaudio = false; audiocont = false;
			}
		}	
		// A touch during the countdown skips to the start banner, and a touch during the banner
		// starts the run clock at once.
		if(goonce){
            if(Input.touchCount > 0){
                if(Input.GetTouch(0).phase == TouchPhase.Began){ 
                    goonce = false; go = true;
                }
            }
        } else if(go){
            if(Input.touchCount > 0){
                if(Input.GetTouch(0).phase == TouchPhase.Began){ 
                    go = false;
                    gotime = Time.timeSinceLevelLoad;
                }
            }
        } else if(tap){
            if(Input.touchCount > 0){
                if(Input.GetTouch(0).phase == TouchPhase.Began){ 
                    // Each crash screen adds one to the stored CrashAd count on its first tap;
                    // each time the count reaches a multiple of 4 (4, 8, 12, ...), an interstitial
                    // is requested before the reload starts.
                    if(crashadbool){
                        crashadbool = false;
                        crashad = PlayerPrefs.GetInt("CrashAd");
                        PlayerPrefs.SetInt("CrashAd", crashad + 1);
                        PlayerPrefs.Save();
                        if ((crashad + 1) % 4 == 0) AdSend();
                    }
					taprestart = true;
                }
            }
        }
        // Uses timec from the latest OnGUI call; a record of 0 (no stored best) never raises the
        // banner.
        if(timec - gotime > record && record > 0) newrecord = true;
		if(audiocount) AudioDelay();
    }
//AudioDelay
	public virtual void AudioDelay()
	{
		// Counts Update calls: on the 8th call after a sound, audiocont is raised and the counter
		// reset, so the delay is measured in frames, not seconds.
		countaudio ++;
		if(countaudio > 7) {
			audiocont = true;
			audiocount = false;
			countaudio = 0;
		}
	}
//Coroutine
	public virtual IEnumerator Loading(int lvl)
	{
		// async is assigned before the first yield, so it is already set when StartCoroutine
		// returns inside Load.
		async = Application.LoadLevelAsync(lvl);
		yield return async;
	}

	public virtual void Load(int lvl)
	{
		// Only the first call starts the async load; later calls, even with a different lvl, just
		// poll it and pass their own lvl to Application.LoadLevel.
		if(once){
			once = false;
			StartCoroutine(Loading(lvl));
		}
        // Without an ad request the level switches as soon as the async load is done; after AdSend
        // it also waits for EnableAd.
        if (!adreq) {
			if (async.isDone)  Application.LoadLevel(lvl);
		} else {
			if (async.isDone && ad)  Application.LoadLevel(lvl);
		}
	}
//Coordinates save
	public virtual void SaveCoordinates()
	{
		// Called when pausing, when opening the restart prompt from the running screen, and when
		// focus changes at full speed.
		xsave2 = transform.rotation.eulerAngles.x;
		ysave2 = transform.rotation.eulerAngles.y;
		zsave2 = transform.rotation.eulerAngles.z;
		xsave = transform.position.x;
		ysave = transform.position.y;
		zsave = transform.position.z;
	}

	public virtual void LoadCoordinates()
	{
		// Writes the saved angles back one axis at a time, re-reading the transform's current
		// Euler angles before each step, then restores the position.
		Quaternion rotation = transform.rotation;
		Vector3 angles = rotation.eulerAngles;
		angles.x = xsave2;
		rotation.eulerAngles = angles;
		transform.rotation = rotation;
		rotation = transform.rotation;
		angles = rotation.eulerAngles;
		angles.y = ysave2;
		rotation.eulerAngles = angles;
		transform.rotation = rotation;
		rotation = transform.rotation;
		angles = rotation.eulerAngles;
		angles.z = zsave2;
		rotation.eulerAngles = angles;
		transform.rotation = rotation;
		transform.position = new Vector3(xsave, ysave, zsave);
	}
//Sounds
	public virtual void Sound1()
	{
        // Rand(2) yields 0 or 1, so one of the two clips always plays and the delay counter always
        // starts.
        Rand(2);
        if (rand == 0) {
			audio.PlayOneShot(_audio1);
			audiocount = true;
		} else if (rand == 1){
			audio.PlayOneShot(_audio2);
			audiocount = true;
        }
	}

	public virtual void Sound2()
	{
		Rand(2);
		if(rand == 0){
			audio.PlayOneShot(_audio3);
			audiocount = true;
		} else if(rand == 1){
			audio.PlayOneShot(_audio4);
			audiocount = true;	
		}
	}

	public virtual void Scale()
	{
		// Toggles using the scale sampled at the start of OnGUI: from frozen it restores retime,
		// or 1 when retime is 0; otherwise it saves the current scale and freezes time.
		if(scale == 0){
			if(retime != 0) Time.timeScale = retime;
			else Time.timeScale = 1;
		} else {
			retime = scale;
			Time.timeScale = 0;
		}
	}
    //Mute
	public virtual void SoundOff()
	{
		// Sound stores 1 for muted and 0 for unmuted, the reverse of the volume value.
		PlayerPrefs.SetInt("Sound", 1);
		PlayerPrefs.Save();
		AudioListener.volume = 0;
	}
    //Unmute
	public virtual void SoundOn()
	{
		PlayerPrefs.SetInt("Sound", 0);
		PlayerPrefs.Save();
		AudioListener.volume = 1;
	}
    //Pause by unactive game
	public virtual void OnApplicationFocus(bool focusStatus)
	{
		// Runs on both focus gain and focus loss, ignoring focusStatus, and pauses only at full
		// speed when not already paused; the 0.99 crash state and frozen menus are left alone.
		if(Time.timeScale == 1 && !pause){
			SaveCoordinates();
			Time.timeScale = 0;
			pause = true;
		}
	}

	public virtual void Rand(int range)
	{
		// The integer overload excludes the upper bound, so Rand(2) gives 0 or 1 and Rand(9) gives
		// 0 to 8.
		rand = UnityEngine.Random.Range(0, range);
	}
        
    public virtual void EnableAd()
    {
        // Load waits on this flag once AdSend has requested an interstitial.
        ad = true;
    }

    public virtual void AdSend()
    {
        // With ads disabled nothing is shown and adreq stays false, so Load never waits for
        // EnableAd.
        if (PlayerPrefs.GetInt("AdsDisabled") != 1) {
            admob.SendMessage("ShowInterstitial");
            adreq = true;
        }
    }

}
