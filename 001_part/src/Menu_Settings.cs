/*
 * Sets a 60 fps target, sets audio volume from the saved Sound preference and quits the
 * application on Escape.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu_Settings : MonoBehaviour
{
	public Menu_Settings()
	{
	}

	public virtual void Awake()
	{
		Application.targetFrameRate = 60;
		// A missing key reads as 0, so sound stays on.
		if (PlayerPrefs.GetInt("Sound") == 1)
		{
			AudioListener.volume = 0f;
		}
		else
		{
			AudioListener.volume = 1f;
		}
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}

	public virtual void Main()
	{
	}
}
