/*
 * Plays assigned clips as one-shots through the AudioSource on the object named Camera, which
 * Start looks up; the play methods rely on Start having run.
 */
using UnityEngine;

[System.Serializable]
public class Sound : MonoBehaviour
{
	public AudioClip _cube1;
	public AudioClip _cube2;
	public AudioClip _cube3;
	public AudioClip _crash;
	private GameObject cam;

	public virtual void Start()
	{
		cam = GameObject.Find("Camera");
	}

	public virtual void Play1()
	{
		cam.audio.PlayOneShot(_cube1);
	}

	public virtual void Play2()
	{
		cam.audio.PlayOneShot(_cube2);
	}

	public virtual void Play3()
	{
		cam.audio.PlayOneShot(_cube3);
	}

	public virtual void Crash()
	{
		cam.audio.PlayOneShot(_crash);
	}
}
