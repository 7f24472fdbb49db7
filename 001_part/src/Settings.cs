/*
 * Applies a 60 fps target, a 0.98 time scale and the mute preference on Awake; Update vibrates at
 * most once and quits on Escape.
 */
using UnityEngine;

[System.Serializable]
public class Settings : MonoBehaviour
{
	private bool once;

	public Settings()
	{
		once = true;
	}

	public virtual void Awake()
	{
		Application.targetFrameRate = 60;
		Time.timeScale = 0.98f;
		// An unset Level reads 0, so it is stored as 1.
		if (PlayerPrefs.GetInt("Level") > 1)
		{
		}
		else
		{
			PlayerPrefs.SetInt("Level", 1);
			PlayerPrefs.Save();
		}
		if (PlayerPrefs.GetInt("Sound") == 1)
				AudioListener.volume = 0;
		else
				AudioListener.volume = 1;
	}

	public virtual void Update()
	{
		if (Time.timeScale == 0.99f && once)
		{
			once = false;
			if (PlayerPrefs.GetInt("Vibro") != 1)
					Handheld.Vibrate();
		}
		if (Input.GetKeyDown(KeyCode.Escape))
				Application.Quit();
	}
}
