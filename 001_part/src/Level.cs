/*
 * Sets up a level's look once, then lays road pieces ahead along z as the object moves. Start
 * gives each of four cube materials a random texture from five, applies the ship texture and sets
 * the scene skybox. Update uses counter as the z of the next piece: three opening frames place
 * road1, road2 and road3 end to end, then more road3 copies follow the object's z.
 */
using System;
using UnityEngine;

[Serializable]
public class Level : MonoBehaviour
{
	public Material _cube_material1;

	public Material _cube_material2;

	public Material _cube_material3;

	public Material _cube_material4;

	public Texture _cube_texture1;

	public Texture _cube_texture2;

	public Texture _cube_texture3;

	public Texture _cube_texture4;

	public Texture _cube_texture5;

	public Material _ship_material;

	public Texture _ship_texture;

	public GameObject _road1;

	public GameObject _road2;

	public GameObject _road3;

	public Material _skybox;

	/// <summary>
	/// Reused for each of the four draws in Start, so afterwards it holds only the last draw.
	/// </summary>
	private int rand;

	/// <summary>
	/// Z position of the next road piece; the fixed values 0, 614 and 2457 also mark each step of
	/// the opening sequence.
	/// </summary>
	private float counter;

	public virtual void Start()
	{
		// The integer Range excludes its upper bound, so draws are 0 to 4 and one branch always
		// runs; each draw is independent, so two materials can share a texture.
		rand = UnityEngine.Random.Range(0, 5);
		if (rand == 0)
		{
			// This assigns to the Material itself, not a renderer's instance, so every object
			// using this material changes.
			_cube_material1.mainTexture = _cube_texture1;
		}
		else if (rand == 1)
		{
			_cube_material1.mainTexture = _cube_texture2;
		}
		else if (rand == 2)
		{
			_cube_material1.mainTexture = _cube_texture3;
		}
		else if (rand == 3)
		{
			_cube_material1.mainTexture = _cube_texture4;
		}
		else if (rand == 4)
		{
			_cube_material1.mainTexture = _cube_texture5;
		}
		rand = UnityEngine.Random.Range(0, 5);
		if (rand == 0)
		{
			_cube_material2.mainTexture = _cube_texture1;
		}
		else if (rand == 1)
		{
			_cube_material2.mainTexture = _cube_texture2;
		}
		else if (rand == 2)
		{
			_cube_material2.mainTexture = _cube_texture3;
		}
		else if (rand == 3)
		{
			_cube_material2.mainTexture = _cube_texture4;
		}
		else if (rand == 4)
		{
			_cube_material2.mainTexture = _cube_texture5;
		}
		rand = UnityEngine.Random.Range(0, 5);
		if (rand == 0)
		{
			_cube_material3.mainTexture = _cube_texture1;
		}
		else if (rand == 1)
		{
			_cube_material3.mainTexture = _cube_texture2;
		}
		else if (rand == 2)
		{
			_cube_material3.mainTexture = _cube_texture3;
		}
		else if (rand == 3)
		{
			_cube_material3.mainTexture = _cube_texture4;
		}
		else if (rand == 4)
		{
			_cube_material3.mainTexture = _cube_texture5;
		}
		rand = UnityEngine.Random.Range(0, 5);
		if (rand == 0)
		{
			_cube_material4.mainTexture = _cube_texture1;
		}
		else if (rand == 1)
		{
			_cube_material4.mainTexture = _cube_texture2;
		}
		else if (rand == 2)
		{
			_cube_material4.mainTexture = _cube_texture3;
		}
		else if (rand == 3)
		{
			_cube_material4.mainTexture = _cube_texture4;
		}
		else if (rand == 4)
		{
			_cube_material4.mainTexture = _cube_texture5;
		}
		_ship_material.mainTexture = _ship_texture;
		RenderSettings.skybox = _skybox;
		// Runs after the texture swaps, so assets no longer referenced can be released.
		Resources.UnloadUnusedAssets();
	}

	public virtual void Update()
	{
		// Exact float comparisons hold because counter only ever takes whole values set here.
		if (counter == 0)
		{
			UnityEngine.Object.Instantiate(_road1, new Vector3(30, 0, (float)counter), Quaternion.Euler(270, 0, 0));
			counter += 614;
		}
		else if ((float)counter == 614)
		{
			UnityEngine.Object.Instantiate(_road2, new Vector3(30, 0, (float)counter), Quaternion.Euler(270, 0, 0));
			// Set rather than added, so the next piece starts at 2457, not 614 + 614.
			counter = 2457;
		}
		else if ((float)counter == 2457)
		{
			UnityEngine.Object.Instantiate(_road3, new Vector3(30, 0, (float)counter), Quaternion.Euler(270, 0, 0));
			// 3000 places the first following road3 543 units past the one at 2457.
			counter = 3000;
		}
		else
		{
			// After the opening pieces, a new road3 spawns each time this object's z passes
			// counter - 500. For example, at z 2501 with counter 3000 it goes to z 3000, and the
			// next threshold becomes 3750.
			if (!(transform.position.z <= (float)counter - 500f))
			{
				UnityEngine.Object.Instantiate(_road3, new Vector3(30, 0, (float)counter), Quaternion.Euler(270, 0, 0));
				counter += 1250;
			}
		}
	}

	public virtual void Main()
	{
	}
}
