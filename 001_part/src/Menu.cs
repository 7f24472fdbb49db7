/*
 * Drives a touch-screen main menu as a set of boolean screen flags. OnGUI draws whichever screen
 * comes first in its check order: splash, press-to-start, loading, level select, difficulty,
 * options, credits, high scores, or else the main menu. A button press there only plays a random
 * click sound and sets a pending flag. Each sound starts a Wait coroutine that raises audiocont
 * after the clip's length, and Update then applies the pending change, so screens switch only
 * after the click has played. Start sorts the screen into one of four aspect buckets, which pick
 * the field of view, skybox, font size and every GUI rectangle. Scene loads go through Loadme, and
 * settings and progress live in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
#pragma warning disable 219
#pragma warning disable 414

/// <summary>
/// One component holds every menu screen; all its state is in the fields below and is shared
/// between OnGUI, Update and the coroutines.
/// </summary>
[System.Serializable] public class Menu : MonoBehaviour {
/// <summary>
/// Artwork set in the Inspector; each GUIStyle draws an empty-label GUI.Button, so the style's
/// images are the whole visible button.
/// </summary>
public GUIStyle _play;
public GUIStyle _play2;
public GUIStyle _arcade;
public GUIStyle _challenge;
public GUIStyle _high;
public Texture _difficulty;
public GUIStyle _easy;
public GUIStyle _normal;
public GUIStyle _hard;
public Texture _select;
public GUIStyle _options;
public GUIStyle _back;
public GUIStyle _sound_on;
public GUIStyle _sound_off;
public GUIStyle _vibro_on;
public GUIStyle _vibro_off;
public Texture _option_text;
/// <summary>
/// Tile styles for the ten arcade levels; the locked style is used while the Level pref is below
/// the tile's number, and pressing a locked tile does nothing.
/// </summary>
public GUIStyle _lvl1;
public GUIStyle _lvl2;
public GUIStyle _lvl2_locked;
public GUIStyle _lvl3;
public GUIStyle _lvl3_locked;
public GUIStyle _lvl4;
public GUIStyle _lvl4_locked;
public GUIStyle _lvl5;
public GUIStyle _lvl5_locked;
public GUIStyle _lvl6;
public GUIStyle _lvl6_locked;
public GUIStyle _lvl7;
public GUIStyle _lvl7_locked;
public GUIStyle _lvl8;
public GUIStyle _lvl8_locked;
public GUIStyle _lvl9;
public GUIStyle _lvl9_locked;
public GUIStyle _lvl10;
public GUIStyle _lvl10_locked;
/// <summary>
/// Skybox per aspect bucket, chosen in Start: _skybox4 for ratios of 1.7 and up, down to _skybox1
/// for ratios below 1.5.
/// </summary>
public Material _skybox1;
public Material _skybox2;
public Material _skybox3;
public Material _skybox4;
public GUIStyle _reset;
public Texture _reset_arcade;
public GUIStyle _yes;
public GUIStyle _no;
public Texture _reseted;
public GUIStyle _credits;
/// <summary>
/// Sound1 picks between _audio1 and _audio2, Sound2 between _audio3 and _audio4; each clip's length
/// also sets how long the screen change is delayed.
/// </summary>
public AudioClip _audio1;
public AudioClip _audio2;
public AudioClip _audio3;
public AudioClip _audio4;
/// <summary>
/// Full-screen credits image per aspect bucket, suffix 17, 16, 15 or 13 matching aspect17 to
/// aspect13.
/// </summary>
public Texture _cred13;
public Texture _cred15;
public Texture _cred16;
public Texture _cred17;
public GUIStyle _fb;
public GUIStyle _mail;
public GUIStyle _twitter;
/// <summary>
/// Full-screen splash images per aspect bucket, drawn while logo is true.
/// </summary>
public Texture _logo17;
public Texture _logo16;
public Texture _logo15;
public Texture _logo13;
/// <summary>
/// Full-screen images per aspect bucket, drawn while loadingsc is true.
/// </summary>
public Texture _loading17;
public Texture _loading16;
public Texture _loading15;
public Texture _loading13;
public GUIStyle _close;
/// <summary>
/// Screen size cached once in Start; every GUI rectangle and the scroll length are fractions of
/// these, so later resolution changes are not picked up.
/// </summary>
float height;
float width;
/// <summary>
/// True while the press-to-start screen is shown; Update clears it after the Play click sound
/// finishes, or Start clears it when time scale was zero.
/// </summary>
bool cut = true;
GameObject warp;
GameObject ship;
/// <summary>
/// Direction of the camera's back-and-forth motion along z in Update; exactly one of down and up is
/// true at a time.
/// </summary>
bool down = true;
bool up;
/// <summary>
/// Handle of the background scene load, set by Loading and polled by Loadme.
/// </summary>
AsyncOperation async;
bool randomlvl;
/// <summary>
/// Lets Loadme start the Loading coroutine a single time even though Update calls Loadme every
/// frame.
/// </summary>
bool once = true;
/// <summary>
/// Set by the difficulty buttons; Update turns them into Loadme calls for scenes 1, 2 and 3.
/// </summary>
bool easy;
bool normal;
bool hard;
/// <summary>
/// True while the level-select screen is shown.
/// </summary>
bool select;
Vector2 scrollPosition;
/// <summary>
/// Width of the scroll view's content, which bounds how far the level tiles can scroll.
/// </summary>
float scrollLength;
Touch touch;
bool options;
/// <summary>
/// Highest unlocked arcade level from the Level pref; tile N is usable when this is at least N, and
/// tile 1 always is.
/// </summary>
int levelunlock;
/// <summary>
/// Final load triggers for levels 1 to 10; Update maps them to scene indices 4 to 13.
/// </summary>
bool lvl1load;
bool lvl2load;
bool lvl3load;
bool lvl4load;
bool lvl5load;
bool lvl6load;
bool lvl7load;
bool lvl8load;
bool lvl9load;
bool lvl10load;
/// <summary>
/// Marks which tile button was pressed. Only a touch that ends without a quick flick turns it into
/// a load trigger, and a new touch clears all ten.
/// </summary>
bool level1;
bool level2;
bool level3;
bool level4;
bool level5;
bool level6;
bool level7;
bool level8;
bool level9;
bool level10;
/// <summary>
/// Width over height; exactly one of the four bucket flags below is set from it in Start.
/// </summary>
float aspect;
bool aspect17;
bool aspect16;
bool aspect15;
bool aspect13;
/// <summary>
/// reset shows the confirm dialog in options and reseted the notice after confirming; while reseted
/// is set, a tap dismisses the notice.
/// </summary>
bool reset;
bool reseted;
GameObject crashes;
/// <summary>
/// Allows High to fill the score texts on the first visit to the high-score screen; confirming a
/// reset arms it again.
/// </summary>
bool crashesonce = true;
/// <summary>
/// Result of Rand; Sound1 and Sound2 use Rand(2), so it is 0 or 1.
/// </summary>
int rand;
/// <summary>
/// Raised by Wait when a click sound ends. Update consumes it together with the first pending flag
/// in its chain and clears both.
/// </summary>
bool audiocont;
/// <summary>
/// Pending actions, each set by a button together with a sound call and applied in Update once
/// audiocont is raised.
/// </summary>
bool cutaudio;
bool backaudio1;
bool backaudio2;
bool backaudio3;
bool arcadeaudio;
bool randomaudio;
bool optionsaudio;
bool vibrateaudio1;
bool vibrateaudio2;
bool resetaudio;
bool resetnoaudio;
bool resetyesaudio;
bool resetedaudio;
bool highaudio;
/// <summary>
/// Horizontal finger delta from the last quick move; on the level-select screen it keeps the tiles
/// scrolling after the finger lifts.
/// </summary>
float prevdelta;
/// <summary>
/// touchonce lets the tap-or-swipe decision run once per touch; touchtrue holds that decision (true
/// means tap).
/// </summary>
bool touchonce = true;
bool touchtrue = true;
/// <summary>
/// Time.time at the start of the current touch; moves reported more than 0.04 seconds later are
/// ignored for flicks.
/// </summary>
float touchmove;
float z;
bool high;
bool highbackaudio;
GameObject easytext;
GameObject normaltext;
GameObject hardtext;
/// <summary>
/// Scratch values High uses to split a stored time into hours, minutes and seconds text.
/// </summary>
float tmprec;
int tmphour;
int tmpmin;
string hour;
string min;
string sec;
bool credits;
bool creditbackaudio;
bool creditsaudio;
/// <summary>
/// Splash is shown on first entry and ends after 2 seconds or on a touch.
/// </summary>
bool logo = true;
/// <summary>
/// Set by Loading; switches OnGUI to the loading image for the rest of the scene.
/// </summary>
bool loadingsc;
/// <summary>
/// Set only by the public Ad method; a load that asked for an interstitial, and quitting, wait for
/// it.
/// </summary>
bool ad;
/// <summary>
/// Component fetched by type name in Start and driven only through SendMessage calls.
/// </summary>
Component admob;
/// <summary>
/// Set while the loading screen has sent ShowInterstitial; makes Loadme also wait for ad before
/// switching scene.
/// </summary>
bool adreq;
/// <summary>
/// Set by the close button; Update quits once ad is set or ads are disabled.
/// </summary>
bool adquit;
/// <summary>
/// Runs once before the first OnGUI: caches screen size, finds scene objects, requests an
/// interstitial unless ads are disabled, and applies the aspect bucket's field of view, skybox and
/// font size.
/// </summary>
public virtual void  Start (){
height = Screen.height;
width = Screen.width;
warp = GameObject.Find("Warp");
ship = GameObject.Find("Menu_Ship");
// The ship stays hidden until OnGUI draws the main menu, which turns it back on.
ship.SetActive(false);

admob = gameObject.GetComponent("AdMob");
if(PlayerPrefs.GetInt("AdsDisabled") != 1){
admob.SendMessage("RequestInterstitial");
}


// Each tile occupies a slot width/2.33 wide, and 10.7 slots fit ten tiles with a margin. For width
// 1280 a slot is about 549.4 and the content about 5878; the tenth tile ends near 9·549.4 + 64 +
// 465.5 ≈ 5474.
scrollLength = width / 2.33f * 10.7f;
// A time scale of zero on entry restores normal time and skips the splash and press-to-start
// screens, going straight to the main menu with the warp object removed as a Play press would do.
if(Time.timeScale == 0){
Time.timeScale = 1;
logo = false;
cut = false;
Destroy(warp);
}
levelunlock = PlayerPrefs.GetInt("Level");
// Bucket examples: 1920×1080 gives 1.78, aspect17; 1280×800 gives 1.6, aspect16; 960×640 gives
// 1.5, aspect15; 1024×768 gives 1.33, aspect13.
aspect = width / height;
if(aspect >= 1.7f){
aspect17 = true;
}else if(aspect >= 1.6f){
aspect16 = true;
}else if(aspect >= 1.5f){
aspect15 = true;
}else{
aspect13 = true;
}
// Wider buckets get a narrower field of view: 57 for the widest up to 72 for the narrowest.
if(aspect17){
camera.fieldOfView = 57;
RenderSettings.skybox = _skybox4;
}else if(aspect16){
camera.fieldOfView = 60;
RenderSettings.skybox = _skybox3;
}else if(aspect15){
camera.fieldOfView = 66;
RenderSettings.skybox = _skybox2;
}else if(aspect13){
camera.fieldOfView = 72;
RenderSettings.skybox = _skybox1;
}
// The four score text objects must exist by these names, since Fonts below and later High and
// OnGUI use them directly.
crashes = GameObject.Find("Crashes");
easytext = GameObject.Find("Easy");
normaltext = GameObject.Find("Normal");
hardtext = GameObject.Find("Hard");
// The divisor gives font size as a whole-number share of screen width; width 1280 with 12 gives
// 106 after truncation.
if(aspect17){
Fonts(12);
}else if(aspect16){
Fonts(12);
}else if(aspect15){
Fonts(12);
}else if(aspect13){
Fonts(11);
}
}
/// <summary>
/// Draws one screen per call, picked by the first true flag in this chain, so the order of the
/// checks decides which screen wins when several flags are set.
/// </summary>
public virtual void  OnGUI (){
// The splash ends on its own once the scene has run over 2 seconds; Update also ends it on a
// touch.
if(logo){
if(Time.timeSinceLevelLoad > 2){
logo = false;
}
if(aspect17){
GUI.DrawTexture(new Rect(0, 0, width, height), _logo17);
}else if(aspect16){
GUI.DrawTexture(new Rect(0, 0, width, height), _logo16);
}else if(aspect15){
GUI.DrawTexture(new Rect(0, 0, width, height), _logo15);
}else if(aspect13){
GUI.DrawTexture(new Rect(0, 0, width, height), _logo13);
}
}else if(cut){
// The Play image blinks between _play and _play2 each second, since the remainder of time over 2
// is below 1 for one second and above for the next. The rectangle is the same, so either image can
// be pressed.
if(Time.timeSinceLevelLoad % 2 < 1){
if(aspect17){
if(GUI.Button(new Rect(width / 3.15f, height / 1.48f, width / 2.7f, height / 6.6f), "", _play)){
// Only the pending flag is set here; Update removes the press-to-start screen once the sound's
// Wait finishes.
Sound2();
cutaudio = true;
}
}else if(aspect16){
if(GUI.Button(new Rect(width / 3.215f, height / 1.48f, width / 2.6f, height / 6.85f), "", _play)){
Sound2();
cutaudio = true;
}
}else if(aspect15){
if(GUI.Button(new Rect(width / 3.22f, height / 1.45f, width / 2.6f, height / 7.4f), "", _play)){
Sound2();
cutaudio = true;
}
}else if(aspect13){
if(GUI.Button(new Rect(width / 3.23f, height / 1.46f, width / 2.6f, height / 8.1f), "", _play)){
Sound2();
cutaudio = true;
}
}
}else{
if(aspect17){
if(GUI.Button(new Rect(width / 3.15f, height / 1.48f, width / 2.7f, height / 6.6f), "", _play2)){
Sound2();
cutaudio = true;
}
}else if(aspect16){
if(GUI.Button(new Rect(width / 3.215f, height / 1.48f, width / 2.6f, height / 6.85f), "", _play2)){
Sound2();
cutaudio = true;
}
}else if(aspect15){
if(GUI.Button(new Rect(width / 3.22f, height / 1.45f, width / 2.6f, height / 7.4f), "", _play2)){
Sound2();
cutaudio = true;
}
}else if(aspect13){
if(GUI.Button(new Rect(width / 3.23f, height / 1.46f, width / 2.6f, height / 8.1f), "", _play2)){
Sound2();
cutaudio = true;
}
}
}
}else if(loadingsc){
// On every GUI pass while loading, ShowInterstitial is sent and adreq set, so Loadme then needs ad
// as well as a finished load.
if(PlayerPrefs.GetInt("AdsDisabled") != 1){
admob.SendMessage("ShowInterstitial");
adreq = true;
}
if(aspect17){
GUI.DrawTexture(new Rect(0, 0, width, height), _loading17);
}else if(aspect16){
GUI.DrawTexture(new Rect(0, 0, width, height), _loading16);
}else if(aspect15){
GUI.DrawTexture(new Rect(0, 0, width, height), _loading15);
}else if(aspect13){
GUI.DrawTexture(new Rect(0, 0, width, height), _loading13);
}
}else if(select){
// The ship is hidden behind the tile strip.
if(ship.activeInHierarchy){
ship.SetActive(false);
}
if(aspect17){
GUI.DrawTexture(new Rect(width / 4, height / 22, width / 1.9f, height / 7.6f), _select);
}else if(aspect16){
GUI.DrawTexture(new Rect(width / 3.95f, height / 22, width / 1.85f, height / 7.6f), _select);
}else if(aspect15){
GUI.DrawTexture(new Rect(width / 4, height / 22, width / 1.85f, height / 8), _select);
}else if(aspect13){
GUI.DrawTexture(new Rect(width / 4, height / 22, width / 1.85f, height / 8.8f), _select);
}
if(aspect17){
// The view spans the full width with no scrollbar styles; content is scrollLength wide and 0 high,
// and Update drives scrollPosition.x from touch flicks.
scrollPosition = GUI.BeginScrollView(new Rect(0, height / 4.75f, width, height / 1.5f), scrollPosition, new Rect(0, 0, scrollLength, 0), GUIStyle.none, GUIStyle.none);
// Tile N sits at (N−1)·width/2.33 + width/20 inside the view; with width 1280, tile 2 starts at
// 549.4 + 64 ≈ 613.4.
if(GUI.Button(new Rect(width / 20, height / 15, width / 2.75f, height / 2), "", _lvl1)){
// A press only marks the tile; Update starts the load when the touch ends as a tap rather than a
// flick.
level1 = true;
}
if(levelunlock >= 2){
if(GUI.Button(new Rect(width / 2.33f + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl2)){
level2 = true;
}
}else{
// Locked tiles are still drawn as buttons so every slot looks alike, but their press is ignored.
if(GUI.Button(new Rect(width / 2.33f + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl2_locked)){
}
}
if(levelunlock >= 3){
if(GUI.Button(new Rect((width / 2.33f) * 2 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl3)){
level3 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 2 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl3_locked)){
}
}
if(levelunlock >= 4){
if(GUI.Button(new Rect((width / 2.33f) * 3 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl4)){
level4 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 3 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl4_locked)){
}
}
if(levelunlock >= 5){
if(GUI.Button(new Rect((width / 2.33f) * 4 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl5)){
level5 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 4 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl5_locked)){
}
}
if(levelunlock >= 6){
if(GUI.Button(new Rect((width / 2.33f) * 5 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl6)){
level6 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 5 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl6_locked)){
}
}
if(levelunlock >= 7){
if(GUI.Button(new Rect((width / 2.33f) * 6 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl7)){
level7 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 6 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl7_locked)){
}
}
if(levelunlock >= 8){
if(GUI.Button(new Rect((width / 2.33f) * 7 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl8)){
level8 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 7 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl8_locked)){
}
}
if(levelunlock >= 9){
if(GUI.Button(new Rect((width / 2.33f) * 8 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl9)){
level9 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 8 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl9_locked)){
}
}
if(levelunlock >= 10){
if(GUI.Button(new Rect((width / 2.33f) * 9 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl10)){
level10 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 9 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl10_locked)){
}
}
GUI.EndScrollView();
}else if(aspect16){
scrollPosition = GUI.BeginScrollView(new Rect(0, height / 4.6f, width, height / 1.5f), scrollPosition, new Rect(0, 0, scrollLength, 0), GUIStyle.none, GUIStyle.none);
if(GUI.Button(new Rect(width / 20, height / 15, width / 2.75f, height / 2), "", _lvl1)){
level1 = true;
}
if(levelunlock >= 2){
if(GUI.Button(new Rect(width / 2.33f + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl2)){
level2 = true;
}
}else{
if(GUI.Button(new Rect(width / 2.33f + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl2_locked)){
}
}
if(levelunlock >= 3){
if(GUI.Button(new Rect((width / 2.33f) * 2 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl3)){
level3 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 2 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl3_locked)){
}
}
if(levelunlock >= 4){
if(GUI.Button(new Rect((width / 2.33f) * 3 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl4)){
level4 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 3 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl4_locked)){
}
}
if(levelunlock >= 5){
if(GUI.Button(new Rect((width / 2.33f) * 4 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl5)){
level5 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 4 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl5_locked)){
}
}
if(levelunlock >= 6){
if(GUI.Button(new Rect((width / 2.33f) * 5 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl6)){
level6 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 5 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl6_locked)){
}
}
if(levelunlock >= 7){
if(GUI.Button(new Rect((width / 2.33f) * 6 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl7)){
level7 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 6 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl7_locked)){
}
}
if(levelunlock >= 8){
if(GUI.Button(new Rect((width / 2.33f) * 7 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl8)){
level8 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 7 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl8_locked)){
}
}
if(levelunlock >= 9){
if(GUI.Button(new Rect((width / 2.33f) * 8 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl9)){
level9 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 8 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl9_locked)){
}
}
if(levelunlock >= 10){
if(GUI.Button(new Rect((width / 2.33f) * 9 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl10)){
level10 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 9 + width / 20, height / 15, width / 2.75f, height / 2), "", _lvl10_locked)){
}
}
GUI.EndScrollView();
}else if(aspect15){
scrollPosition = GUI.BeginScrollView(new Rect(0, height / 4.4f, width, height / 1.5f), scrollPosition, new Rect(0, 0, scrollLength, 0), GUIStyle.none, GUIStyle.none);
if(GUI.Button(new Rect(width / 20, height / 15, width / 2.75f, height / 2.2f), "", _lvl1)){
level1 = true;
}
if(levelunlock >= 2){
if(GUI.Button(new Rect(width / 2.33f + width / 20, height / 15, width / 2.75f, height / 2.2f), "", _lvl2)){
level2 = true;
}
}else{
if(GUI.Button(new Rect(width / 2.33f + width / 20, height / 15, width / 2.75f, height / 2.2f), "", _lvl2_locked)){
}
}
if(levelunlock >= 3){
if(GUI.Button(new Rect((width / 2.33f) * 2 + width / 20, height / 15, width / 2.75f, height / 2.2f), "", _lvl3)){
level3 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 2 + width / 20, height / 15, width / 2.75f, height / 2.2f), "", _lvl3_locked)){
}
}
if(levelunlock >= 4){
if(GUI.Button(new Rect((width / 2.33f) * 3 + width / 20, height / 15, width / 2.75f, height / 2.2f), "", _lvl4)){
level4 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 3 + width / 20, height / 15, width / 2.75f, height / 2.2f), "", _lvl4_locked)){
}
}
if(levelunlock >= 5){
if(GUI.Button(new Rect((width / 2.33f) * 4 + width / 20, height / 15, width / 2.75f, height / 2.2f), "", _lvl5)){
level5 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 4 + width / 20, height / 15, width / 2.75f, height / 2.2f), "", _lvl5_locked)){
}
}
if(levelunlock >= 6){
if(GUI.Button(new Rect((width / 2.33f) * 5 + width / 20, height / 15, width / 2.75f, height / 2.2f), "", _lvl6)){
level6 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 5 + width / 20, height / 15, width / 2.75f, height / 2.2f), "", _lvl6_locked)){
}
}
if(levelunlock >= 7){
if(GUI.Button(new Rect((width / 2.33f) * 6 + width / 20, height / 15, width / 2.75f, height / 2.2f), "", _lvl7)){
level7 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 6 + width / 20, height / 15, width / 2.75f, height / 2.2f), "", _lvl7_locked)){
}
}
if(levelunlock >= 8){
if(GUI.Button(new Rect((width / 2.33f) * 7 + width / 20, height / 15, width / 2.75f, height / 2.2f), "", _lvl8)){
level8 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 7 + width / 20, height / 15, width / 2.75f, height / 2.2f), "", _lvl8_locked)){
}
}
if(levelunlock >= 9){
if(GUI.Button(new Rect((width / 2.33f) * 8 + width / 20, height / 15, width / 2.75f, height / 2.2f), "", _lvl9)){
level9 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 8 + width / 20, height / 15, width / 2.75f, height / 2.2f), "", _lvl9_locked)){
}
}
if(levelunlock >= 10){
if(GUI.Button(new Rect((width / 2.33f) * 9 + width / 20, height / 15, width / 2.75f, height / 2.2f), "", _lvl10)){
level10 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 9 + width / 20, height / 15, width / 2.75f, height / 2.2f), "", _lvl10_locked)){
}
}
GUI.EndScrollView();
}else if(aspect13){
scrollPosition = GUI.BeginScrollView(new Rect(0, height / 4.8f, width, height / 1.5f), scrollPosition, new Rect(0, 0, scrollLength, 0), GUIStyle.none, GUIStyle.none);
if(GUI.Button(new Rect(width / 20, height / 15, width / 2.75f, height / 2.3f), "", _lvl1)){
level1 = true;
}
if(levelunlock >= 2){
if(GUI.Button(new Rect(width / 2.33f + width / 20, height / 15, width / 2.75f, height / 2.3f), "", _lvl2)){
level2 = true;
}
}else{
if(GUI.Button(new Rect(width / 2.33f + width / 20, height / 15, width / 2.75f, height / 2.3f), "", _lvl2_locked)){
}
}
if(levelunlock >= 3){
if(GUI.Button(new Rect((width / 2.33f) * 2 + width / 20, height / 15, width / 2.75f, height / 2.3f), "", _lvl3)){
level3 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 2 + width / 20, height / 15, width / 2.75f, height / 2.3f), "", _lvl3_locked)){
}
}
if(levelunlock >= 4){
if(GUI.Button(new Rect((width / 2.33f) * 3 + width / 20, height / 15, width / 2.75f, height / 2.3f), "", _lvl4)){
level4 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 3 + width / 20, height / 15, width / 2.75f, height / 2.3f), "", _lvl4_locked)){
}
}
if(levelunlock >= 5){
if(GUI.Button(new Rect((width / 2.33f) * 4 + width / 20, height / 15, width / 2.75f, height / 2.3f), "", _lvl5)){
level5 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 4 + width / 20, height / 15, width / 2.75f, height / 2.3f), "", _lvl5_locked)){
}
}
if(levelunlock >= 6){
if(GUI.Button(new Rect((width / 2.33f) * 5 + width / 20, height / 15, width / 2.75f, height / 2.3f), "", _lvl6)){
level6 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 5 + width / 20, height / 15, width / 2.75f, height / 2.3f), "", _lvl6_locked)){
}
}
if(levelunlock >= 7){
if(GUI.Button(new Rect((width / 2.33f) * 6 + width / 20, height / 15, width / 2.75f, height / 2.3f), "", _lvl7)){
level7 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 6 + width / 20, height / 15, width / 2.75f, height / 2.3f), "", _lvl7_locked)){
}
}
if(levelunlock >= 8){
if(GUI.Button(new Rect((width / 2.33f) * 7 + width / 20, height / 15, width / 2.75f, height / 2.3f), "", _lvl8)){
level8 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 7 + width / 20, height / 15, width / 2.75f, height / 2.3f), "", _lvl8_locked)){
}
}
if(levelunlock >= 9){
if(GUI.Button(new Rect((width / 2.33f) * 8 + width / 20, height / 15, width / 2.75f, height / 2.3f), "", _lvl9)){
level9 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 8 + width / 20, height / 15, width / 2.75f, height / 2.3f), "", _lvl9_locked)){
}
}
if(levelunlock >= 10){
if(GUI.Button(new Rect((width / 2.33f) * 9 + width / 20, height / 15, width / 2.75f, height / 2.3f), "", _lvl10)){
level10 = true;
}
}else{
if(GUI.Button(new Rect((width / 2.33f) * 9 + width / 20, height / 15, width / 2.75f, height / 2.3f), "", _lvl10_locked)){
}
}
GUI.EndScrollView();
}
if(aspect17){
// Back only starts the click sound; select is cleared in Update after it ends.
if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 5.9f), "", _back)){
Sound1();
backaudio1 = true;
}
}else if(aspect16){
if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 6.3f), "", _back)){
Sound1();
backaudio1 = true;
}
}else if(aspect15){
if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 6.8f), "", _back)){
Sound1();
backaudio1 = true;
}
}else if(aspect13){
if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 7.7f), "", _back)){
Sound1();
backaudio1 = true;
}
}
}else if(randomlvl){
if(aspect17){
GUI.DrawTexture(new Rect(width / 3.8f, height / 19, width / 1.9f, height / 7.8f), _difficulty);
// The else-if chain acts on at most one button per pass. Difficulty buttons play no sound, and the
// flag makes the next Update start the load.
if(GUI.Button(new Rect(width / 15, height / 3.55f, width / 2.35f, height / 6.3f), "", _easy)){
easy = true;
}else if(GUI.Button(new Rect(width / 15, (height / 3.55f) * 2, width / 2.35f, height / 6.3f), "", _normal)){
normal = true;
}else if(GUI.Button(new Rect(width / 15, (height / 3.55f) * 3, width / 2.35f, height / 6.3f), "", _hard)){
hard = true;
}else if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 5.9f), "", _back)){
Sound1();
backaudio2 = true;
}
}else if(aspect16){
GUI.DrawTexture(new Rect(width / 4, height / 19, width / 1.7f, height / 7.8f), _difficulty);
if(GUI.Button(new Rect(width / 15, height / 3.55f, width / 2.25f, height / 6.4f), "", _easy)){
easy = true;
}else if(GUI.Button(new Rect(width / 15, (height / 3.55f) * 2, width / 2.25f, height / 6.4f), "", _normal)){
normal = true;
}else if(GUI.Button(new Rect(width / 15, (height / 3.55f) * 3, width / 2.25f, height / 6.4f), "", _hard)){
hard = true;
}else if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 6.2f), "", _back)){
Sound1();
backaudio2 = true;
}
}else if(aspect15){
GUI.DrawTexture(new Rect(width / 4, height / 20, width / 1.8f, height / 8), _difficulty);
if(GUI.Button(new Rect(width / 15, height / 3.55f, width / 2.25f, height / 6.5f), "", _easy)){
easy = true;
}else if(GUI.Button(new Rect(width / 15, (height / 3.55f) * 2, width / 2.25f, height / 6.5f), "", _normal)){
normal = true;
}else if(GUI.Button(new Rect(width / 15, (height / 3.55f) * 3, width / 2.25f, height / 6.5f), "", _hard)){
hard = true;
}else if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 6.8f), "", _back)){
Sound1();
backaudio2 = true;
}
}else if(aspect13){
GUI.DrawTexture(new Rect(width / 4.2f, height / 20, width / 1.7f, height / 8.8f), _difficulty);
if(GUI.Button(new Rect(width / 15, height / 3.55f, width / 2.25f, height / 7.2f), "", _easy)){
easy = true;
}else if(GUI.Button(new Rect(width / 15, (height / 3.55f) * 2, width / 2.25f, height / 7.2f), "", _normal)){
normal = true;
}else if(GUI.Button(new Rect(width / 15, (height / 3.55f) * 3, width / 2.25f, height / 7.2f), "", _hard)){
hard = true;
}else if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 7.7f), "", _back)){
Sound1();
backaudio2 = true;
}
}
}else if(options){
if(aspect17){
// Options has three sub-screens, checked in this order: the reset notice, the reset confirmation,
// and the normal settings.
if(reseted){
GUI.DrawTexture(new Rect(width / 12, height / 6, width / 1.2f, height / 6.5f), _reseted);
}else if(reset){
if(ship.activeInHierarchy){
ship.SetActive(false);
}
GUI.DrawTexture(new Rect(width / 20, height / 6, width / 1.1f, height / 6.5f), _reset_arcade);
if(GUI.Button(new Rect(width / 4.6f, height / 1.8f, width / 6.4f, height / 8.5f), "", _yes)){
// Confirming resets the Level pref to 1 and Crash to 0 and saves at once; stored best times are
// left as they are. Leaving the dialog waits for the sound.
PlayerPrefs.SetInt("Level", 1);
PlayerPrefs.SetInt("Crash", 0);
PlayerPrefs.Save();
Sound2();
resetyesaudio = true;
}else if(GUI.Button(new Rect(width / 1.55f, height / 1.8f, width / 6.4f, height / 8.5f), "", _no)){
Sound1();
resetnoaudio = true;
}
}else{
GUI.DrawTexture(new Rect(width / 3.4f, height / 22, width / 1.9f, height / 7.6f), _option_text);
// Any Vibro value other than 1, including the unset default 0, shows _vibro_on; pressing it stores
// 1 after the sound, after which _vibro_off is shown and pressing stores 0.
if(PlayerPrefs.GetInt("Vibro") != 1){
if(GUI.Button(new Rect(width / 15, height / 2, width / 1.75f, height / 7.1f), "", _vibro_on)){
Sound1();
vibrateaudio1 = true;
}
}else{
if(GUI.Button(new Rect(width / 15, height / 2, width / 1.75f, height / 7.1f), "", _vibro_off)){
Sound2();
vibrateaudio2 = true;
}
}
// Only exact volumes 1 and 0 show a sound button; SoundOn and SoundOff switch at once without a
// click sound or wait.
if(AudioListener.volume == 1){
if(GUI.Button(new Rect(width / 15, height / 3.2f, width / 1.75f, height / 7.1f), "", _sound_on)){
SoundOff();
}
}else if(AudioListener.volume == 0){
if(GUI.Button(new Rect(width / 15, height / 3.2f, width / 1.75f, height / 7.1f), "", _sound_off)){
SoundOn();
}
}
if(GUI.Button(new Rect(width / 15, height / 1.45f, width / 1.75f, height / 7.1f), "", _reset)){
Sound2();
resetaudio = true;
}
if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 6), "", _back)){
Sound1();
backaudio3 = true;
}
}
}else if(aspect16){
if(reseted){
GUI.DrawTexture(new Rect(width / 12, height / 6, width / 1.2f, height / 6.5f), _reseted);
}else if(reset){
if(ship.activeInHierarchy){
ship.SetActive(false);
}
GUI.DrawTexture(new Rect(width / 20, height / 6, width / 1.1f, height / 6.5f), _reset_arcade);
if(GUI.Button(new Rect(width / 5, height / 1.8f, width / 6, height / 8.5f), "", _yes)){
PlayerPrefs.SetInt("Level", 1);
PlayerPrefs.SetInt("Crash", 0);
PlayerPrefs.Save();
Sound2();
resetyesaudio = true;
}else if(GUI.Button(new Rect(width / 1.55f, height / 1.8f, width / 6, height / 8.5f), "", _no)){
Sound1();
resetnoaudio = true;
}
}else{
GUI.DrawTexture(new Rect(width / 3.2f, height / 22, width / 1.8f, height / 7.8f), _option_text);
if(PlayerPrefs.GetInt("Vibro") != 1){
if(GUI.Button(new Rect(width / 15, height / 1.95f, width / 1.85f, height / 7.6f), "", _vibro_on)){
Sound1();
vibrateaudio1 = true;
}
}else{
if(GUI.Button(new Rect(width / 15, height / 1.95f, width / 1.85f, height / 7.6f), "", _vibro_off)){
Sound2();
vibrateaudio2 = true;
}
}
if(AudioListener.volume == 1){
if(GUI.Button(new Rect(width / 15, height / 3, width / 1.85f, height / 7.6f), "", _sound_on)){
SoundOff();
}
}else if(AudioListener.volume == 0){
if(GUI.Button(new Rect(width / 15, height / 3, width / 1.85f, height / 7.6f), "", _sound_off)){
SoundOn();
}
}
if(GUI.Button(new Rect(width / 15, height / 1.45f, width / 1.75f, height / 7.6f), "", _reset)){
Sound2();
resetaudio = true;
}
if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 6.2f), "", _back)){
Sound1();
backaudio3 = true;
}
}
}else if(aspect15){
if(reseted){
GUI.DrawTexture(new Rect(width / 12, height / 6, width / 1.2f, height / 7.4f), _reseted);
}else if(reset){
if(ship.activeInHierarchy){
ship.SetActive(false);
}
GUI.DrawTexture(new Rect(width / 20, height / 6, width / 1.1f, height / 7.4f), _reset_arcade);
if(GUI.Button(new Rect(width / 5, height / 1.8f, width / 5.8f, height / 9), "", _yes)){
PlayerPrefs.SetInt("Level", 1);
PlayerPrefs.SetInt("Crash", 0);
PlayerPrefs.Save();
Sound2();
resetyesaudio = true;
}else if(GUI.Button(new Rect(width / 1.55f, height / 1.8f, width / 5.8f, height / 9), "", _no)){
Sound1();
resetnoaudio = true;
}
}else{
GUI.DrawTexture(new Rect(width / 3.2f, height / 22, width / 1.8f, height / 8), _option_text);
if(PlayerPrefs.GetInt("Vibro") != 1){
if(GUI.Button(new Rect(width / 15, height / 1.95f, width / 1.85f, height / 8.4f), "", _vibro_on)){
Sound1();
vibrateaudio1 = true;
}
}else{
if(GUI.Button(new Rect(width / 15, height / 1.95f, width / 1.85f, height / 8.4f), "", _vibro_off)){
Sound2();
vibrateaudio2 = true;
}
}
if(AudioListener.volume == 1){
if(GUI.Button(new Rect(width / 15, height / 3, width / 1.85f, height / 8.4f), "", _sound_on)){
SoundOff();
}
}else if(AudioListener.volume == 0){
if(GUI.Button(new Rect(width / 15, height / 3, width / 1.85f, height / 8.4f), "", _sound_off)){
SoundOn();
}
}
if(GUI.Button(new Rect(width / 15, height / 1.45f, width / 1.75f, height / 8.4f), "", _reset)){
Sound2();
resetaudio = true;
}
if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 6.8f), "", _back)){
Sound1();
backaudio3 = true;
}
}
}else if(aspect13){
if(reseted){
GUI.DrawTexture(new Rect(width / 12, height / 6, width / 1.2f, height / 7.9f), _reseted);
}else if(reset){
if(ship.activeInHierarchy){
ship.SetActive(false);
}
GUI.DrawTexture(new Rect(width / 20, height / 6, width / 1.1f, height / 7.7f), _reset_arcade);
if(GUI.Button(new Rect(width / 5, height / 1.8f, width / 5.8f, height / 9.5f), "", _yes)){
PlayerPrefs.SetInt("Level", 1);
PlayerPrefs.SetInt("Crash", 0);
PlayerPrefs.Save();
Sound2();
resetyesaudio = true;
}else if(GUI.Button(new Rect(width / 1.55f, height / 1.8f, width / 5.8f, height / 9.5f), "", _no)){
Sound1();
resetnoaudio = true;
}
}else{
GUI.DrawTexture(new Rect(width / 3.2f, height / 22, width / 1.8f, height / 8.8f), _option_text);
if(PlayerPrefs.GetInt("Vibro") != 1){
if(GUI.Button(new Rect(width / 15, height / 1.9f, width / 1.85f, height / 9), "", _vibro_on)){
Sound1();
vibrateaudio1 = true;
}
}else{
if(GUI.Button(new Rect(width / 15, height / 1.9f, width / 1.85f, height / 9), "", _vibro_off)){
Sound2();
vibrateaudio2 = true;
}
}
if(AudioListener.volume == 1){
if(GUI.Button(new Rect(width / 15, height / 2.8f, width / 1.85f, height / 9), "", _sound_on)){
SoundOff();
}
}else if(AudioListener.volume == 0){
if(GUI.Button(new Rect(width / 15, height / 2.8f, width / 1.85f, height / 9), "", _sound_off)){
SoundOn();
}
}
if(GUI.Button(new Rect(width / 15, height / 1.45f, width / 1.75f, height / 9), "", _reset)){
Sound2();
resetaudio = true;
}
if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 7.7f), "", _back)){
Sound1();
backaudio3 = true;
}
}
}
}else if(credits){
// The link buttons open their target right away through Application.OpenURL, with no click sound.
if(aspect17){
GUI.DrawTexture(new Rect(0, 0, width, height), _cred17);
if(GUI.Button(new Rect(width / 1.15f, height / 1.55f, width / 13.3f, height / 7.9f), "", _fb)){
Fb();
}else if(GUI.Button(new Rect(width / 1.34f, height / 1.55f, width / 13.3f, height / 7.9f), "", _twitter)){
Twitter();
}else if(GUI.Button(new Rect(width / 1.6f, height / 1.55f, width / 13.3f, height / 7.9f), "", _mail)){
Mail();
}
}else if(aspect16){
GUI.DrawTexture(new Rect(0, 0, width, height), _cred16);
if(GUI.Button(new Rect(width / 1.15f, height / 1.55f, width / 13.2f, height / 8), "", _fb)){
Fb();
}else if(GUI.Button(new Rect(width / 1.34f, height / 1.55f, width / 13.2f, height / 8), "", _twitter)){
Twitter();
}else if(GUI.Button(new Rect(width / 1.6f, height / 1.55f, width / 13.2f, height / 8), "", _mail)){
Mail();
}
}else if(aspect15){
GUI.DrawTexture(new Rect(0, 0, width, height), _cred15);
if(GUI.Button(new Rect(width / 1.15f, height / 1.6f, width / 12.5f, height / 8.5f), "", _fb)){
Fb();
}else if(GUI.Button(new Rect(width / 1.34f, height / 1.6f, width / 12.5f, height / 8.5f), "", _twitter)){
Twitter();
}else if(GUI.Button(new Rect(width / 1.6f, height / 1.6f, width / 12.5f, height / 8.5f), "", _mail)){
Mail();
}
}else if(aspect13){
GUI.DrawTexture(new Rect(0, 0, width, height), _cred13);
if(GUI.Button(new Rect(width / 1.15f, height / 1.65f, width / 12.5f, height / 9.5f), "", _fb)){
Fb();
}else if(GUI.Button(new Rect(width / 1.34f, height / 1.65f, width / 12.5f, height / 9.5f), "", _twitter)){
Twitter();
}else if(GUI.Button(new Rect(width / 1.6f, height / 1.65f, width / 12.5f, height / 9.5f), "", _mail)){
Mail();
}
}
if(aspect17){
if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 5.9f), "", _back)){
Sound1();
creditbackaudio = true;
}
}else if(aspect16){
if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 6.3f), "", _back)){
Sound1();
creditbackaudio = true;
}
}else if(aspect15){
if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 6.8f), "", _back)){
Sound1();
creditbackaudio = true;
}
}else if(aspect13){
if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 7.7f), "", _back)){
Sound1();
creditbackaudio = true;
}
}
}else if(high){
// Score texts are enabled on every pass here; Update disables them when Back's sound ends.
crashes.guiText.enabled = true;
easytext.guiText.enabled = true;
normaltext.guiText.enabled = true;
hardtext.guiText.enabled = true;
if(aspect17){
// The top _high button is tested first in the chain, and pressing it does nothing.
if(GUI.Button(new Rect(width / 4, height / 19, width / 1.9f, height / 7.45f), "", _high)){
}else if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 5.9f), "", _back)){
Sound1();
highbackaudio = true;
}
}else if(aspect16){
if(GUI.Button(new Rect(width / 4.4f, height / 19, width / 1.7f, height / 7), "", _high)){
}else if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 6.3f), "", _back)){
Sound1();
highbackaudio = true;
}
}else if(aspect15){
if(GUI.Button(new Rect(width / 4.1f, height / 20, width / 1.8f, height / 8), "", _high)){
}else if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 6.8f), "", _back)){
Sound1();
highbackaudio = true;
}
}else if(aspect13){
if(GUI.Button(new Rect(width / 4.3f, height / 20, width / 1.7f, height / 8.8f), "", _high)){
}else if(GUI.Button(new Rect(width / 30, height / 30, width / 10, height / 7.7f), "", _back)){
Sound1();
highbackaudio = true;
}
}
}else{
if(aspect17){
if(GUI.Button(new Rect(width / 15, height / 5.6f, width / 1.9f, height / 7.45f), "", _arcade)){
Sound2();
arcadeaudio = true;
}else if(GUI.Button(new Rect(width / 15, (height / 5.6f) * 2, width / 1.9f, height / 7.45f), "", _challenge)){
Sound2();
randomaudio = true;
}else if(GUI.Button(new Rect(width / 15, (height / 5.6f) * 3, width / 1.9f, height / 7.45f), "", _high)){
// High fills the score texts only on the first open, or the first open after a confirmed reset;
// other opens show the texts as already set.
if(crashesonce){
crashesonce = false;
High();
}
Sound2();
highaudio = true;
}else if(GUI.Button(new Rect(width / 1.14f, height / 30, width / 10, height / 6), "", _options)){
Sound2();
optionsaudio = true;
}else if(GUI.Button(new Rect(width / 30, height / 30, width / 17, height / 10), "", _credits)){
Sound2();
creditsaudio = true;
}else if(GUI.Button(new Rect(width / 30, height / 1.2f, width / 17, height / 10), "", _close)){
// Quitting is deferred to Update, which waits for ad unless ads are disabled.
if(PlayerPrefs.GetInt("AdsDisabled") != 1){
admob.SendMessage("ShowInterstitial");
}
adquit = true;
}
}else if(aspect16){
if(GUI.Button(new Rect(width / 15, height / 5.5f, width / 1.8f, height / 7.45f), "", _arcade)){
Sound2();
arcadeaudio = true;
}else if(GUI.Button(new Rect(width / 15, (height / 5.5f) * 2, width / 1.8f, height / 7.45f), "", _challenge)){
Sound2();
randomaudio = true;
}else if(GUI.Button(new Rect(width / 15, (height / 5.5f) * 3, width / 1.8f, height / 7.45f), "", _high)){
if(crashesonce){
crashesonce = false;
High();
}
Sound2();
highaudio = true;
}else if(GUI.Button(new Rect(width / 1.14f, height / 30, width / 10, height / 6.2f), "", _options)){
Sound2();
optionsaudio = true;
}else if(GUI.Button(new Rect(width / 30, height / 30, width / 17, height / 11), "", _credits)){
Sound2();
creditsaudio = true;
}else if(GUI.Button(new Rect(width / 30, height / 1.2f, width / 17, height / 11), "", _close)){
if(PlayerPrefs.GetInt("AdsDisabled") != 1){
admob.SendMessage("ShowInterstitial");
}
adquit = true;
}
}else if(aspect15){
if(GUI.Button(new Rect(width / 15, height / 5.5f, width / 1.8f, height / 8.2f), "", _arcade)){
Sound2();
arcadeaudio = true;
}else if(GUI.Button(new Rect(width / 15, (height / 5.5f) * 2, width / 1.8f, height / 8.2f), "", _challenge)){
Sound2();
randomaudio = true;
}else if(GUI.Button(new Rect(width / 15, (height / 5.5f) * 3, width / 1.8f, height / 8.2f), "", _high)){
if(crashesonce){
crashesonce = false;
High();
}
Sound2();
highaudio = true;
}else if(GUI.Button(new Rect(width / 1.14f, height / 30, width / 10, height / 6.7f), "", _options)){
Sound2();
optionsaudio = true;
}else if(GUI.Button(new Rect(width / 30, height / 30, width / 17, height / 12), "", _credits)){
Sound2();
creditsaudio = true;
}else if(GUI.Button(new Rect(width / 30, height / 1.2f, width / 17, height / 12), "", _close)){
if(PlayerPrefs.GetInt("AdsDisabled") != 1){
admob.SendMessage("ShowInterstitial");
}
adquit = true;
}
}else if(aspect13){
if(GUI.Button(new Rect(width / 15, height / 5.2f, width / 1.8f, height / 8.8f), "", _arcade)){
Sound2();
arcadeaudio = true;
}else if(GUI.Button(new Rect(width / 15, (height / 5.2f) * 2, width / 1.8f, height / 8.8f), "", _challenge)){
Sound2();
randomaudio = true;
}else if(GUI.Button(new Rect(width / 15, (height / 5.2f) * 3, width / 1.8f, height / 8.8f), "", _high)){
if(crashesonce){
crashesonce = false;
High();
}
Sound2();
highaudio = true;
}else if(GUI.Button(new Rect(width / 1.14f, height / 30, width / 10, height / 7.7f), "", _options)){
Sound2();
optionsaudio = true;
}else if(GUI.Button(new Rect(width / 30, height / 30, width / 15, height / 11.5f), "", _credits)){
Sound2();
creditsaudio = true;
}else if(GUI.Button(new Rect(width / 30, height / 1.2f, width / 17, height / 13), "", _close)){
if(PlayerPrefs.GetInt("AdsDisabled") != 1){
admob.SendMessage("ShowInterstitial");
}
adquit = true;
}
}
// Each main-menu pass sets the camera's y rotation to 0 and keeps x and z, then makes sure the
// ship is shown again.
int h = 0;
Quaternion rotation = transform.rotation;
Vector3 angles = rotation.eulerAngles;
angles.y = h;
rotation.eulerAngles = angles;
transform.rotation = rotation;
if(!ship.activeInHierarchy){
ship.SetActive(true);
}
}
}
/// <summary>
/// Runs every frame in three stages. It first applies a pending button action once its sound is
/// done. It then drives any requested scene load. Last, it handles touch for the splash and level
/// select, or else moves the camera.
/// </summary>
public virtual void  Update (){
// Quitting waits until ad has been set, so the interstitial requested by the close button gets a
// chance to appear first. With ads off no interstitial is asked for, so it quits at once.
if(adquit){
if(ad || PlayerPrefs.GetInt("AdsDisabled") == 1){
Application.Quit();
}
}
// Only the first pending flag in this chain is looked at; it stays pending until audiocont is
// raised, and then both are cleared together.
if(cutaudio){
if(audiocont){
// Leaving press-to-start removes the warp object, and OnGUI falls through to the main menu.
cut = false;
Destroy(warp);
cutaudio = false;
audiocont = false;
}
}else if(backaudio1){
if(audiocont){
select = false;
backaudio1 = false;
audiocont = false;
}
}else if(backaudio2){
if(audiocont){
randomlvl = false;
backaudio2 = false;
audiocont = false;
}
}else if(backaudio3){
if(audiocont){
options = false;
backaudio3 = false;
audiocont = false;
}
}else if(arcadeaudio){
if(audiocont){
select = true;
// Opening level select always scrolls back to the first tile.
scrollPosition = Vector2.zero;
arcadeaudio = false;
audiocont = false;
}
}else if(randomaudio){
if(audiocont){
randomlvl = true;
randomaudio = false;
audiocont = false;
}
}else if(optionsaudio){
if(audiocont){
options = true;
optionsaudio = false;
audiocont = false;
}
}else if(vibrateaudio1){
if(audiocont){
// The Vibro pref is written only here and below, and saved right away.
PlayerPrefs.SetInt("Vibro", 1);
PlayerPrefs.Save();
vibrateaudio1 = false;
audiocont = false;
}
}else if(vibrateaudio2){
if(audiocont){
PlayerPrefs.SetInt("Vibro", 0);
PlayerPrefs.Save();
vibrateaudio2 = false;
audiocont = false;
}
}else if(resetaudio){
if(audiocont){
reset = true;
resetaudio = false;
audiocont = false;
}
}else if(resetnoaudio){
if(audiocont){
if(!ship.activeInHierarchy){
ship.SetActive(true);
}
reset = false;
resetnoaudio = false;
audiocont = false;
}
}else if(resetyesaudio){
// After a confirmed reset the notice is shown, and the next high-score visit re-reads the prefs
// through High.
if(audiocont){
reset = false;
if(!ship.activeInHierarchy){
ship.SetActive(true);
}
reseted = true;
crashesonce = true;
resetyesaudio = false;
audiocont = false;
}
}else if(resetedaudio){
if(audiocont){
reseted = false;
resetedaudio = false;
audiocont = false;
}
}else if(highbackaudio){
if(audiocont){
crashes.guiText.enabled = false;
easytext.guiText.enabled = false;
normaltext.guiText.enabled = false;
hardtext.guiText.enabled = false;
high = false;
highbackaudio = false;
audiocont = false;
}
}else if(highaudio){
if(audiocont){
high = true;
highaudio = false;
audiocont = false;
}
}else if(creditbackaudio){
if(audiocont){
credits = false;
creditbackaudio = false;
audiocont = false;
}
}else if(creditsaudio){
if(audiocont){
credits = true;
creditsaudio = false;
audiocont = false;
}
}
// While a trigger stays set, Loadme runs every frame. Scene indices are 1 to 3 for easy, normal
// and hard, and 4 to 13 for arcade levels 1 to 10.
if(easy){
Loadme(1);
}else if(normal){
Loadme(2);
}else if(hard){
Loadme(3);
}else if(lvl1load){
Loadme(4);
}else if(lvl2load){
Loadme(5);
}else if(lvl3load){
Loadme(6);
}else if(lvl4load){
Loadme(7);
}else if(lvl5load){
Loadme(8);
}else if(lvl6load){
Loadme(9);
}else if(lvl7load){
Loadme(10);
}else if(lvl8load){
Loadme(11);
}else if(lvl9load){
Loadme(12);
}else if(lvl10load){
Loadme(13);
}else if(reseted){
// Any new touch dismisses the reset notice, after a click sound.
if(Input.touchCount > 0){
if(Input.GetTouch(0).phase == TouchPhase.Began){
Sound2();
resetedaudio = true;
}
}
}
if(logo){
if(Input.touchCount > 0){
if(Input.GetTouch(0).phase == TouchPhase.Began){
logo = false;
}
}
}else if(select){
// Without exactly one finger down, the strip keeps sliding by width/40 per frame, 32 for width
// 1280, in the direction of the last flick while its size is 0.85 or more. prevdelta changes only
// on a new touch, so the sliding keeps going until then.
if(Input.touchCount != 1){
if(System.Math.Abs(prevdelta) >= 0.85f){
if(prevdelta >= 0){
scrollPosition.x = scrollPosition.x + width / 40;
}else if(prevdelta <= 0){
scrollPosition.x = scrollPosition.x - width / 40;
}
}
}else if(Input.touchCount == 1){
touch = Input.touches[0];
// A new touch clears the flick and any tile marked by an earlier touch, and starts the timer for
// the flick window.
if(touch.phase == TouchPhase.Began){
prevdelta = 0;
touchonce = true;
touchmove = Time.time;
level1 = false;
level2 = false;
level3 = false;
level4 = false;
level5 = false;
level6 = false;
level7 = false;
level8 = false;
level9 = false;
level10 = false;
}else if(touch.phase == TouchPhase.Moved){
prevdelta = 0;
if(System.Math.Abs(touchmove - Time.time) <= 0.04f){
prevdelta = touch.deltaPosition.x;
}else{
prevdelta = 0;
}
}else if(touch.phase == TouchPhase.Ended){
// Tap or swipe is decided once per touch: with no quick flick recorded the touch counts as a tap,
// so even a slow drag can select a tile.
if(touchonce){
touchonce = false;
if(prevdelta == 0){
touchtrue = true;
}else{
touchtrue = false;
}
}
// At most one load trigger is set per touch end, taking the lowest marked level.
if(level1 && touchtrue){
lvl1load = true;
}else if(level2 && touchtrue){
lvl2load = true;
}else if(level3 && touchtrue){
lvl3load = true;
}else if(level4 && touchtrue){
lvl4load = true;
}else if(level5 && touchtrue){
lvl5load = true;
}else if(level6 && touchtrue){
lvl6load = true;
}else if(level7 && touchtrue){
lvl7load = true;
}else if(level8 && touchtrue){
lvl8load = true;
}else if(level9 && touchtrue){
lvl9load = true;
}else if(level10 && touchtrue){
lvl10load = true;
}
}
}
}else{
// Camera drift along z at 1 unit per second; direction flips once z has passed 2 or dropped below
// 0, so it runs one frame past each bound before turning.
z = transform.position.z;
if(up){
if(z > 2){
down = true;
up = false;
}
Vector3 position = transform.position;
position.z = transform.position.z + 1 * Time.deltaTime;
transform.position = position;
}else if(down){
if(z < 0){
up = true;
down = false;
}
Vector3 position = transform.position;
position.z = transform.position.z - 1 * Time.deltaTime;
transform.position = position;
}
// Re-reading the pref each frame keeps tile locks current after a reset.
levelunlock = PlayerPrefs.GetInt("Level");
}
}
/// <summary>
/// Shows the loading screen and begins the background load; async is set before the first yield, so
/// Loadme can poll it in the same call that started this coroutine.
/// </summary>
public virtual IEnumerator  Loading ( int lvl  ){
loadingsc = true;
async = Application.LoadLevelAsync(lvl);
yield return async;
}

/// <summary>
/// The boxed length must hold a float, because the cast unboxes it and throws InvalidCastException
/// for any other type; audiocont is raised only after the delay.
/// </summary>
public virtual IEnumerator  Wait ( object length  ){
yield return new WaitForSeconds((float)length);
audiocont = true;
}

public virtual void  Rand ( int range  ){
// Random.Range with ints excludes the upper bound, so range 2 gives 0 or 1.
rand = Random.Range(0, range);
}

public virtual void  Fonts ( int font  ){
// Integer truncation of width over divisor; for example, 1024 over 11 gives 93.
crashes.guiText.fontSize = (int)(width / font);
easytext.guiText.fontSize = (int)(width / font);
normaltext.guiText.fontSize = (int)(width / font);
hardtext.guiText.fontSize = (int)(width / font);
}

/// <summary>
/// Writes the crash count and the three best times into the score texts. Each time is split by
/// repeated subtraction: 3725.5 gives 1 hour, then 2 minutes, leaving 5.5, shown as "01:02:5.5".
/// Seconds text is cut to its first 4 characters, so 15.25 shows as 15.2, and a stored time of 0 or
/// less shows a fixed zero line.
/// </summary>
public virtual void  High (){
if(PlayerPrefs.GetInt("Crash") > 0){
crashes.guiText.text = "Arcade crashes : " + PlayerPrefs.GetInt("Crash");
}else{
crashes.guiText.text = "Arcade crashes : 0";
}
tmprec = PlayerPrefs.GetFloat("Easy");
if(tmprec > 0){
while(tmprec > 3600){
tmprec = tmprec - 3600;
tmphour++;
}
while(tmprec > 60){
tmprec = tmprec - 60;
tmpmin++;
}
if(tmphour > 9){
hour = tmphour.ToString();
}else if(tmphour > 0){
hour = "0" + tmphour.ToString();
}else{
hour = "00";
}
if(tmpmin > 9){
min = tmpmin.ToString();
}else if(tmpmin > 0){
min = "0" + tmpmin.ToString();
}else{
min = "00";
}
sec = tmprec.ToString().Substring(0, Mathf.Min(4, tmprec.ToString().Length));
easytext.guiText.text = "Easy : " + hour + ":" + min + ":" + sec;
// Hour and minute counters are cleared after each use, so the next time starts from zero.
tmphour = 0;
tmpmin = 0;
}else{
easytext.guiText.text = "Easy : 00:00:00.0";
}
tmprec = PlayerPrefs.GetFloat("Normal");
if(tmprec > 0){
while(tmprec > 3600){
tmprec = tmprec - 3600;
tmphour++;
}
while(tmprec > 60){
tmprec = tmprec - 60;
tmpmin++;
}
if(tmphour > 9){
hour = tmphour.ToString();
}else if(tmphour > 0){
hour = "0" + tmphour.ToString();
}else{
hour = "00";
}
if(tmpmin > 9){
min = tmpmin.ToString();
}else if(tmpmin > 0){
min = "0" + tmpmin.ToString();
}else{
min = "00";
}
sec = tmprec.ToString().Substring(0, Mathf.Min(4, tmprec.ToString().Length));
normaltext.guiText.text = "Normal : " + hour + ":" + min + ":" + sec;
tmphour = 0;
tmpmin = 0;
}else{
normaltext.guiText.text = "Normal : 00:00:00.0";
}
tmprec = PlayerPrefs.GetFloat("Hard");
if(tmprec > 0){
while(tmprec > 3600){
tmprec = tmprec - 3600;
tmphour++;
}
while(tmprec > 60){
tmprec = tmprec - 60;
tmpmin++;
}
if(tmphour > 9){
hour = tmphour.ToString();
}else if(tmphour > 0){
hour = "0" + tmphour.ToString();
}else{
hour = "00";
}
if(tmpmin > 9){
min = tmpmin.ToString();
}else if(tmpmin > 0){
min = "0" + tmpmin.ToString();
}else{
min = "00";
}
sec = tmprec.ToString().Substring(0, Mathf.Min(4, tmprec.ToString().Length));
hardtext.guiText.text = "Hardcore : " + hour + ":" + min + ":" + sec;
tmphour = 0;
tmpmin = 0;
}else{
hardtext.guiText.text = "Hardcore : 00:00:00.0";
}
}

/// <summary>
/// Plays one of two clips at random and waits that clip's length before raising audiocont. The
/// caller sets its pending flag right after this returns, before the wait can end.
/// </summary>
public virtual void  Sound1 (){
Rand(2);
if(rand == 0){
audio.PlayOneShot(_audio1);
StartCoroutine(Wait(_audio1.length));
}else if(rand == 1){
audio.PlayOneShot(_audio2);
StartCoroutine(Wait(_audio2.length));
}
}

public virtual void  Sound2 (){
Rand(2);
if(rand == 0){
audio.PlayOneShot(_audio3);
StartCoroutine(Wait(_audio3.length));
}else if(rand == 1){
audio.PlayOneShot(_audio4);
StartCoroutine(Wait(_audio4.length));
}
}

public virtual void  SoundOn (){
// The Sound pref is 0 for on and 1 for off; the volume change itself is immediate.
PlayerPrefs.SetInt("Sound", 0);
PlayerPrefs.Save();
AudioListener.volume = 1;
}

public virtual void  SoundOff (){
PlayerPrefs.SetInt("Sound", 1);
PlayerPrefs.Save();
AudioListener.volume = 0;
}

public virtual void  Mail (){
// Hands a fixed link to the platform, which opens it outside the game.
Application.OpenURL("mailto:contact@studio.example");
}

public virtual void  Fb (){
Application.OpenURL("https://www.facebook.com/pages/ExampleStudio/000000000000000");
}

public virtual void  Twitter (){
Application.OpenURL("https://twitter.com/ExampleStudio");
}

/// <summary>
/// Called every frame while a load trigger is set. The first call starts Loading. Later calls
/// switch scene once the background load reports done, and also need ad when the loading screen has
/// requested an interstitial.
/// </summary>
public virtual void  Loadme ( int lvl  ){
if(once){
once = false;
StartCoroutine(Loading(lvl));
}
if(!adreq){
if(async.isDone){
Application.LoadLevel(lvl);
}
}else if(async.isDone){
if(ad){
Application.LoadLevel(lvl);
}
}
}

/// <summary>
/// The only place ad becomes true; it releases a waiting scene switch in Loadme and a pending quit
/// in Update.
/// </summary>
public virtual void  Ad (){
ad = true;
}
}
