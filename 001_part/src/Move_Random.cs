/*
 * Once the player is within _distance along z, chooses one move from the object's exact x: 10 and
 * 50 head to 30, while 30 heads to 50 or 10 by rand. It then steps x by _speed each frame toward
 * to and clears flag on arrival, so the move happens once.
 */
using System;
using UnityEngine;

[Serializable]
public class Move_Random : MonoBehaviour
{
	public float _speed;
	public float _distance;
	private GameObject player;
	private float z;
	private bool flag;
	private int rand;
	private float x;
	private float to;
	private bool right;
	private bool left;
	private bool flag2;

	public Move_Random()
	{
		this._speed = 1f;
		this._distance = 450f;
		this.flag = true;
		this.flag2 = true;
	}

	public virtual void Start()
	{
		this.player = GameObject.Find("Player");
		// Yields 0 or 1 and matters only when the object starts at x 30.
		this.rand = UnityEngine.Random.Range(0, 2);
	}

	public virtual void Update()
	{
		if (this.flag)
		{
			this.z = base.transform.position.z - this.player.transform.position.z;
			this.x = base.transform.position.x;
			if (!(this.z >= this._distance))
			{
				if (this.flag2)
				{
					// Exact float equality: any other x sets no direction, flag2 stays true, and
					// the object never moves while the check repeats each frame.
					if (this.x == 10f)
					{
						this.to = 30f;
						this.right = true;
						this.flag2 = false;
					}
					else if (this.x == 50f)
					{
						this.to = 30f;
						this.left = true;
						this.flag2 = false;
					}
					else if (this.x == 30f)
					{
						if (this.rand == 0)
						{
							this.to = 50f;
							this.right = true;
							this.flag2 = false;
						}
						else if (this.rand == 1)
						{
							this.to = 10f;
							this.left = true;
							this.flag2 = false;
						}
					}
				}
				if (this.left)
				{
					// x was read before this frame's step, so arrival is seen one frame after the
					// last move.
					if (!(this.x <= this.to))
					{
						Vector3 position = base.transform.position;
						position.x = base.transform.position.x - this._speed;
						base.transform.position = position;
					}
					else
					{
						this.flag = false;
					}
				}
				else if (this.right)
				{
					if (!(this.x >= this.to))
					{
						Vector3 position2 = base.transform.position;
						position2.x = base.transform.position.x + this._speed;
						base.transform.position = position2;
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
