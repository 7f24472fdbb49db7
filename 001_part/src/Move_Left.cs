/*
 * Once the player is within _distance along z, moves this object left by _speed each frame until x
 * is at or below 10, then clears flag so it never moves again.
 */
using System;
using UnityEngine;

[Serializable]
public class Move_Left : MonoBehaviour
{
	public float _speed;
	public float _distance;
	private GameObject player;
	private float z;
	private bool flag;

	public Move_Left()
	{
		this._speed = 1f;
		this._distance = 550f;
		this.flag = true;
	}

	public virtual void Start()
	{
		this.player = GameObject.Find("Player");
	}

	public virtual void Update()
	{
		if (this.flag)
		{
			// This object's z minus the player's, so a negative gap also triggers movement.
			this.z = base.transform.position.z - this.player.transform.position.z;
			if (!(this.z >= this._distance))
			{
				// E.g. x 12 with _speed 1 goes 11, 10, then stops.
				if (!(base.transform.position.x <= 10f))
				{
					float newX = base.transform.position.x - this._speed;
					Vector3 position = base.transform.position;
					position.x = newX;
					base.transform.position = position;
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
