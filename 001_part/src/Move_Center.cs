/*
 * Once the player is nearer than _distance along z, slides one of two children, cube1 or cube2,
 * chosen at random in Start, toward x 30 by _speed per frame, then stops for good. Start must find
 * the player and both children, which Update then reads every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Move_Center : MonoBehaviour
{
	public float _speed;
	public float _distance;
	private GameObject player;
	private float z;
	private bool flag;
	private GameObject cube1;
	private GameObject cube2;
	private int rand;
	private Transform child;

	public Move_Center()
	{
		this._speed = 1f;
		this._distance = 450f;
		this.flag = true;
	}

	public virtual void Start()
	{
		this.player = GameObject.Find("Player");
		// Scans this object and all its descendants; if a name repeats, the last match wins, and a
		// missing child stays null.
		Component[] componentsInChildren = base.gameObject.GetComponentsInChildren(typeof(Transform));
		Component component;
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			component = componentsInChildren[i];
			if (component.gameObject.name == "cube1")
			{
				this.cube1 = component.gameObject;
			}
			else if (component.gameObject.name == "cube2")
			{
				this.cube2 = component.gameObject;
			}
		}
		// The integer Range excludes its max, so rand is 0 or 1: 0 moves cube1 right, 1 moves
		// cube2 left.
		this.rand = UnityEngine.Random.Range(0, 2);
	}

	public virtual void Update()
	{
		if (this.flag)
		{
			// E.g. object at z 900 and player at z 500 gives 400, below 450, so the slide begins.
			this.z = base.transform.position.z - this.player.transform.position.z;
			if (!(this.z >= this._distance))
			{
				if (this.rand == 0)
				{
					if (!(this.cube1.transform.position.x >= 30f))
					{
						float newX = this.cube1.transform.position.x + this._speed;
						Vector3 position = this.cube1.transform.position;
						position.x = newX;
						this.cube1.transform.position = position;
					}
					else
					{
						this.flag = false;
					}
				}
				else if (this.rand == 1)
				{
					if (!(this.cube2.transform.position.x <= 30f))
					{
						float newX2 = this.cube2.transform.position.x - this._speed;
						Vector3 position2 = this.cube2.transform.position;
						position2.x = newX2;
						this.cube2.transform.position = position2;
					}
					else
					{
						this.flag = false;
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
