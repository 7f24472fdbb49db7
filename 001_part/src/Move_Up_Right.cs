/*
 * Once the player is within _distance along z, moves child cube1 up and child cube2 down by _speed
 * each frame until cube1's y is at least 10, then stops for good. Start must find the player and
 * both children by name before Update uses them.
 */
using System;
using UnityEngine;

[Serializable]
public class Move_Up_Right : MonoBehaviour
{
	public float _speed;
	public float _distance;
	private GameObject player;
	private float z;
	private bool flag;
	private GameObject cube1;
	private GameObject cube2;
	private Transform child;

	public Move_Up_Right()
	{
		this._speed = 1f;
		this._distance = 300f;
		this.flag = true;
	}

	public virtual void Start()
	{
		this.player = GameObject.Find("Player");
		// Scans this object and all descendants; a repeated name keeps the last match, and a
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
	}

	public virtual void Update()
	{
		if (this.flag)
		{
			this.z = base.transform.position.z - this.player.transform.position.z;
			if (!(this.z >= this._distance))
			{
				// Only cube1's y is checked, so cube2 falls by as many steps as cube1 rises; e.g.
				// cube1 at y 0 with _speed 1 takes ten frames, lowering cube2 by 10.
				if (!(this.cube1.transform.position.y >= 10f))
				{
					float newY = this.cube1.transform.position.y + this._speed;
					Vector3 position = this.cube1.transform.position;
					position.y = newY;
					this.cube1.transform.position = position;
					float newY2 = this.cube2.transform.position.y - this._speed;
					Vector3 position2 = this.cube2.transform.position;
					position2.y = newY2;
					this.cube2.transform.position = position2;
				}
				else
				{
					this.flag = false;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
