/*
 * Survives scene loads and sums the milliseconds spent in scenes. It sends the total with the
 * previous scene's name to Google Analytics as a timing hit when the loaded scene changes or the
 * app quits.
 */
using UnityEngine;

[System.Serializable]
public class TotalTimeGA : MonoBehaviour
{
	public GameObject _self;
	public string _id;
	public string _name;
	public string _bundle;
	public string _version;
	private int current;
	private bool once = true;
	private int prev;
	private bool onceprev = true;
	private GameObject[] find;
	private string url;
	private WWW www;
	private int time;
	private string prevlvl;
	private bool loading;

	public virtual void Update()
	{
		if (once)
		{
			once = false;
			current = Application.loadedLevel;
			DontDestroyOnLoad(this);
			find = GameObject.FindGameObjectsWithTag("GATotal");
			if (find.Length > 2)
					Destroy(find[2]);
		}
		if (onceprev)
		{
			onceprev = false;
			if (prev != 0 && prev != current)
			{
				GASend();
				time = 0;
				loading = false;
			}
		}
		// Every frame a load is in progress adds the time since the last load (skipped for scene
		// 0) and re-arms both flags, so the next frame compares prev with the new scene.
		if (Application.isLoadingLevel)
		{
			loading = true;
			if (current > 0)
					time += (int)System.Math.Floor(Time.timeSinceLevelLoad * 1000);
			prev = current;
			once = true;
			onceprev = true;
		}
		if (loading)
				prevlvl = Application.loadedLevelName;
	}

	public virtual void OnApplicationQuit()
	{
		GASend();
	}

	public virtual void GASend()
	{
		url = "http://www.google-analytics.com/collect?v=1&ul=" + Application.systemLanguage + "&t=timing&cid=" + SystemInfo.deviceUniqueIdentifier + "&sr=" + Screen.width + "x" + Screen.height + "&an=" + _name + "&tid=" + _id + "&aid=" + _bundle + "&av=" + _version + "&utc=" + prevlvl + "_Total&utv=lookup&utt=" + time + "&utl=label&z=185";
		// Starts the request without waiting for it or reading the reply.
		www = new WWW(url);
	}
}
