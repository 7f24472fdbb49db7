/*
 * Picks one of five themed sets at start and uses it for the whole run. The set supplies three
 * terrain prefabs, a texture for each of three cube materials and a ship texture; then one of ten
 * skyboxes is picked. Every random choice goes through Rand, which stores its result in the shared
 * rand field, so each value must be read before the next Rand call. Start fills ter1..ter3, and
 * Update then instantiates those prefabs at growing z positions: three fixed opening pieces first,
 * then repeated copies of ter3 as this object's z grows.
 */
using UnityEngine;

[System.Serializable]
public class Random_Terrain : MonoBehaviour
{
	/// <summary>
	/// Terrain prefabs: set k uses _texturek_1.._texturek_3 as its three pieces in order. Start
	/// keeps only the chosen set's three, copies them into ter1..ter3 and clears the other twelve
	/// fields.
	/// </summary>
	public UnityEngine.GameObject _texture1_1;
	public UnityEngine.GameObject _texture1_2;
	public UnityEngine.GameObject _texture1_3;
	public UnityEngine.GameObject _texture2_1;
	public UnityEngine.GameObject _texture2_2;
	public UnityEngine.GameObject _texture2_3;
	public UnityEngine.GameObject _texture3_1;
	public UnityEngine.GameObject _texture3_2;
	public UnityEngine.GameObject _texture3_3;
	public UnityEngine.GameObject _texture4_1;
	public UnityEngine.GameObject _texture4_2;
	public UnityEngine.GameObject _texture4_3;
	public UnityEngine.GameObject _texture5_1;
	public UnityEngine.GameObject _texture5_2;
	public UnityEngine.GameObject _texture5_3;
	/// <summary>
	/// Cube materials whose mainTexture Start replaces; any renderer using one of these materials
	/// shows the new texture.
	/// </summary>
	public UnityEngine.Material _cube_material1;
	public UnityEngine.Material _cube_material2;
	public UnityEngine.Material _cube_material3;
	/// <summary>
	/// Cube textures form a 5x5 grid. The second number matches the chosen set and the first is
	/// drawn per material, so set 2 can only use _cube_texture1_2 to _cube_texture5_2.
	/// </summary>
	public UnityEngine.Texture _cube_texture1_1;
	public UnityEngine.Texture _cube_texture1_2;
	public UnityEngine.Texture _cube_texture1_3;
	public UnityEngine.Texture _cube_texture1_4;
	public UnityEngine.Texture _cube_texture1_5;
	public UnityEngine.Texture _cube_texture2_1;
	public UnityEngine.Texture _cube_texture2_2;
	public UnityEngine.Texture _cube_texture2_3;
	public UnityEngine.Texture _cube_texture2_4;
	public UnityEngine.Texture _cube_texture2_5;
	public UnityEngine.Texture _cube_texture3_1;
	public UnityEngine.Texture _cube_texture3_2;
	public UnityEngine.Texture _cube_texture3_3;
	public UnityEngine.Texture _cube_texture3_4;
	public UnityEngine.Texture _cube_texture3_5;
	public UnityEngine.Texture _cube_texture4_1;
	public UnityEngine.Texture _cube_texture4_2;
	public UnityEngine.Texture _cube_texture4_3;
	public UnityEngine.Texture _cube_texture4_4;
	public UnityEngine.Texture _cube_texture4_5;
	public UnityEngine.Texture _cube_texture5_1;
	public UnityEngine.Texture _cube_texture5_2;
	public UnityEngine.Texture _cube_texture5_3;
	public UnityEngine.Texture _cube_texture5_4;
	public UnityEngine.Texture _cube_texture5_5;
	/// <summary>
	/// Ship material; each set allows only a subset of the five ship textures below.
	/// </summary>
	public UnityEngine.Material _ship_material;
	public UnityEngine.Texture _ship_texture1;
	public UnityEngine.Texture _ship_texture2;
	public UnityEngine.Texture _ship_texture3;
	public UnityEngine.Texture _ship_texture4;
	public UnityEngine.Texture _ship_texture5;
	/// <summary>
	/// Ten skybox candidates; Rand(10) at the end of Start picks one for RenderSettings.skybox.
	/// </summary>
	public UnityEngine.Material _skybox1;
	public UnityEngine.Material _skybox2;
	public UnityEngine.Material _skybox3;
	public UnityEngine.Material _skybox4;
	public UnityEngine.Material _skybox5;
	public UnityEngine.Material _skybox6;
	public UnityEngine.Material _skybox7;
	public UnityEngine.Material _skybox8;
	public UnityEngine.Material _skybox9;
	public UnityEngine.Material _skybox10;
	/// <summary>
	/// Z position of the next spawn in Update; the values 0, 614 and 2457 select the three opening
	/// pieces, and 3000 and above mean the endless phase.
	/// </summary>
	private int counter = 0;
	/// <summary>
	/// Last Rand result, reused by every choice in Start; each draw overwrites the previous one.
	/// </summary>
	private int rand;
	/// <summary>
	/// Prefabs of the chosen set that Update instantiates; ter3 is reused for every piece after the
	/// third.
	/// </summary>
	private GameObject ter1;
	private GameObject ter2;
	private GameObject ter3;
	/// <summary>
	/// Record which texture rows any of the three cube materials received. They start false and
	/// only one set's branch runs, so they describe the chosen column alone and let Start clear the
	/// rows nobody used.
	/// </summary>
	private bool cub1;
	private bool cub2;
	private bool cub3;
	private bool cub4;
	private bool cub5;

	/// <summary>
	/// Runs once. The outer chain branches on the set, and every branch has the same shape: keep
	/// that set's prefabs, draw a texture for each cube material, clear the unused texture
	/// references, draw a ship texture. All branches then meet at the skybox draw.
	/// </summary>
	public virtual void Start()
	{
		// Draws the set: 0..4 means set 1..5. Example: 2 selects _texture3_1.._texture3_3 and the
		// cube column _cube_texture*_3.
		Rand(5);
		if (rand == 0)
			{
			ter1 = _texture1_1;
			ter2 = _texture1_2;
			ter3 = _texture1_3;
			// Clears the other sets' prefab fields, so the component keeps no reference to them.
			_texture2_1 = null;
			_texture2_2 = null;
			_texture2_3 = null;
			_texture3_1 = null;
			_texture3_2 = null;
			_texture3_3 = null;
			_texture4_1 = null;
			_texture4_2 = null;
			_texture4_3 = null;
			_texture5_1 = null;
			_texture5_2 = null;
			_texture5_3 = null;
			// Draw for cube material 1: rand n picks row n+1 of column 1 and marks cub(n+1). The
			// three draws are independent, so materials may share a texture; draws 4, 4, 0 give
			// materials 1 and 2 _cube_texture5_1, material 3 _cube_texture1_1, and set cub5 and
			// cub1.
			Rand(5);
			if (rand == 0)
				{
				_cube_material1.mainTexture = _cube_texture1_1;
				cub1 = true;
			}
			else
			{
				if (rand == 1)
					{
					_cube_material1.mainTexture = _cube_texture2_1;
					cub2 = true;
				}
				else
				{
					if (rand == 2)
						{
						_cube_material1.mainTexture = _cube_texture3_1;
						cub3 = true;
					}
					else
					{
						if (rand == 3)
							{
							_cube_material1.mainTexture = _cube_texture4_1;
							cub4 = true;
						}
						else
						{
							if (rand == 4)
								{
								_cube_material1.mainTexture = _cube_texture5_1;
								cub5 = true;
							}
						}
					}
				}
			}
			// Same draw for material 2; it overwrites rand, so material 1's value is no longer
			// available.
			Rand(5);
			if (rand == 0)
				{
				_cube_material2.mainTexture = _cube_texture1_1;
				cub1 = true;
			}
			else
			{
				if (rand == 1)
					{
					_cube_material2.mainTexture = _cube_texture2_1;
					cub2 = true;
				}
				else
				{
					if (rand == 2)
						{
						_cube_material2.mainTexture = _cube_texture3_1;
						cub3 = true;
					}
					else
					{
						if (rand == 3)
							{
							_cube_material2.mainTexture = _cube_texture4_1;
							cub4 = true;
						}
						else
						{
							if (rand == 4)
								{
								_cube_material2.mainTexture = _cube_texture5_1;
								cub5 = true;
							}
						}
					}
				}
			}
			// Same draw for material 3; after it the cub flags are final for this run.
			Rand(5);
			if (rand == 0)
				{
				_cube_material3.mainTexture = _cube_texture1_1;
				cub1 = true;
			}
			else
			{
				if (rand == 1)
					{
					_cube_material3.mainTexture = _cube_texture2_1;
					cub2 = true;
				}
				else
				{
					if (rand == 2)
						{
						_cube_material3.mainTexture = _cube_texture3_1;
						cub3 = true;
					}
					else
					{
						if (rand == 3)
							{
							_cube_material3.mainTexture = _cube_texture4_1;
							cub4 = true;
						}
						else
						{
							if (rand == 4)
								{
								_cube_material3.mainTexture = _cube_texture5_1;
								cub5 = true;
							}
						}
					}
				}
			}
			// Clears the column-1 textures no material received; with the draws 4, 4, 0 above,
			// rows 2, 3 and 4 are cleared and rows 1 and 5 kept. These checks must follow all
			// three draws or a used texture could be cleared.
			if (!cub1)
			{
				_cube_texture1_1 = null;
			}
			if (!cub2)
			{
				_cube_texture2_1 = null;
			}
			if (!cub3)
			{
				_cube_texture3_1 = null;
			}
			if (!cub4)
			{
				_cube_texture4_1 = null;
			}
			if (!cub5)
			{
				_cube_texture5_1 = null;
			}
			// Every texture outside column 1 is unused by set 1.
			_cube_texture1_2 = null;
			_cube_texture1_3 = null;
			_cube_texture1_4 = null;
			_cube_texture1_5 = null;
			_cube_texture2_2 = null;
			_cube_texture2_3 = null;
			_cube_texture2_4 = null;
			_cube_texture2_5 = null;
			_cube_texture3_2 = null;
			_cube_texture3_3 = null;
			_cube_texture3_4 = null;
			_cube_texture3_5 = null;
			_cube_texture4_2 = null;
			_cube_texture4_3 = null;
			_cube_texture4_4 = null;
			_cube_texture4_5 = null;
			_cube_texture5_2 = null;
			_cube_texture5_3 = null;
			_cube_texture5_4 = null;
			_cube_texture5_5 = null;
			// Set 1 allows two ship textures: 0 picks texture 5 and 1 picks texture 4; textures
			// 1..3 are then cleared.
			Rand(2);
			if (rand == 0)
					_ship_material.mainTexture = _ship_texture5;
			else
			{
				if (rand == 1)
						_ship_material.mainTexture = _ship_texture4;
			}
			_ship_texture1 = null;
			_ship_texture2 = null;
			_ship_texture3 = null;
		}
		else
		{
			// Set 2: the same steps against the column-2 textures.
			if (rand == 1)
				{
				ter1 = _texture2_1;
				ter2 = _texture2_2;
				ter3 = _texture2_3;
				_texture1_1 = null;
				_texture1_2 = null;
				_texture1_3 = null;
				_texture3_1 = null;
				_texture3_2 = null;
				_texture3_3 = null;
				_texture4_1 = null;
				_texture4_2 = null;
				_texture4_3 = null;
				_texture5_1 = null;
				_texture5_2 = null;
				_texture5_3 = null;
				// Row draws as in set 1, but each picks from _cube_texture*_2.
				Rand(5);
				if (rand == 0)
					{
					_cube_material1.mainTexture = _cube_texture1_2;
					cub1 = true;
				}
				else
				{
					if (rand == 1)
						{
						_cube_material1.mainTexture = _cube_texture2_2;
						cub2 = true;
					}
					else
					{
						if (rand == 2)
							{
							_cube_material1.mainTexture = _cube_texture3_2;
							cub3 = true;
						}
						else
						{
							if (rand == 3)
								{
								_cube_material1.mainTexture = _cube_texture4_2;
								cub4 = true;
							}
							else
							{
								if (rand == 4)
									{
									_cube_material1.mainTexture = _cube_texture5_2;
									cub5 = true;
								}
							}
						}
					}
				}
				Rand(5);
				if (rand == 0)
					{
					_cube_material2.mainTexture = _cube_texture1_2;
					cub1 = true;
				}
				else
				{
					if (rand == 1)
						{
						_cube_material2.mainTexture = _cube_texture2_2;
						cub2 = true;
					}
					else
					{
						if (rand == 2)
							{
							_cube_material2.mainTexture = _cube_texture3_2;
							cub3 = true;
						}
						else
						{
							if (rand == 3)
								{
								_cube_material2.mainTexture = _cube_texture4_2;
								cub4 = true;
							}
							else
							{
								if (rand == 4)
									{
									_cube_material2.mainTexture = _cube_texture5_2;
									cub5 = true;
								}
							}
						}
					}
				}
				Rand(5);
				if (rand == 0)
					{
					_cube_material3.mainTexture = _cube_texture1_2;
					cub1 = true;
				}
				else
				{
					if (rand == 1)
						{
						_cube_material3.mainTexture = _cube_texture2_2;
						cub2 = true;
					}
					else
					{
						if (rand == 2)
							{
							_cube_material3.mainTexture = _cube_texture3_2;
							cub3 = true;
						}
						else
						{
							if (rand == 3)
								{
								_cube_material3.mainTexture = _cube_texture4_2;
								cub4 = true;
							}
							else
							{
								if (rand == 4)
									{
									_cube_material3.mainTexture = _cube_texture5_2;
									cub5 = true;
								}
							}
						}
					}
				}
				// Keeps only the column-2 rows a material received, then clears the rest of the
				// grid.
				if (!cub1)
				{
					_cube_texture1_2 = null;
				}
				if (!cub2)
				{
					_cube_texture2_2 = null;
				}
				if (!cub3)
				{
					_cube_texture3_2 = null;
				}
				if (!cub4)
				{
					_cube_texture4_2 = null;
				}
				if (!cub5)
				{
					_cube_texture5_2 = null;
				}
				_cube_texture1_1 = null;
				_cube_texture1_3 = null;
				_cube_texture1_4 = null;
				_cube_texture1_5 = null;
				_cube_texture2_1 = null;
				_cube_texture2_3 = null;
				_cube_texture2_4 = null;
				_cube_texture2_5 = null;
				_cube_texture3_1 = null;
				_cube_texture3_3 = null;
				_cube_texture3_4 = null;
				_cube_texture3_5 = null;
				_cube_texture4_1 = null;
				_cube_texture4_3 = null;
				_cube_texture4_4 = null;
				_cube_texture4_5 = null;
				_cube_texture5_1 = null;
				_cube_texture5_3 = null;
				_cube_texture5_4 = null;
				_cube_texture5_5 = null;
				// Three ship choices: 0 gives texture 5, 1 texture 3 and 2 texture 4; textures 1
				// and 2 are cleared.
				Rand(3);
				if (rand == 0)
						_ship_material.mainTexture = _ship_texture5;
				else
				{
					if (rand == 1)
							_ship_material.mainTexture = _ship_texture3;
					else
					{
						if (rand == 2)
								_ship_material.mainTexture = _ship_texture4;
					}
				}
				_ship_texture1 = null;
				_ship_texture2 = null;
			}
			else
			{
				// Set 3: the same steps against the column-3 textures.
				if (rand == 2)
					{
					ter1 = _texture3_1;
					ter2 = _texture3_2;
					ter3 = _texture3_3;
					_texture1_1 = null;
					_texture1_2 = null;
					_texture1_3 = null;
					_texture2_1 = null;
					_texture2_2 = null;
					_texture2_3 = null;
					_texture4_1 = null;
					_texture4_2 = null;
					_texture4_3 = null;
					_texture5_1 = null;
					_texture5_2 = null;
					_texture5_3 = null;
					Rand(5);
					if (rand == 0)
						{
						_cube_material1.mainTexture = _cube_texture1_3;
						cub1 = true;
					}
					else
					{
						if (rand == 1)
							{
							_cube_material1.mainTexture = _cube_texture2_3;
							cub2 = true;
						}
						else
						{
							if (rand == 2)
								{
								_cube_material1.mainTexture = _cube_texture3_3;
								cub3 = true;
							}
							else
							{
								if (rand == 3)
									{
									_cube_material1.mainTexture = _cube_texture4_3;
									cub4 = true;
								}
								else
								{
									if (rand == 4)
										{
										_cube_material1.mainTexture = _cube_texture5_3;
										cub5 = true;
									}
								}
							}
						}
					}
					Rand(5);
					if (rand == 0)
						{
						_cube_material2.mainTexture = _cube_texture1_3;
						cub1 = true;
					}
					else
					{
						if (rand == 1)
							{
							_cube_material2.mainTexture = _cube_texture2_3;
							cub2 = true;
						}
						else
						{
							if (rand == 2)
								{
								_cube_material2.mainTexture = _cube_texture3_3;
								cub3 = true;
							}
							else
							{
								if (rand == 3)
									{
									_cube_material2.mainTexture = _cube_texture4_3;
									cub4 = true;
								}
								else
								{
									if (rand == 4)
										{
										_cube_material2.mainTexture = _cube_texture5_3;
										cub5 = true;
									}
								}
							}
						}
					}
					Rand(5);
					if (rand == 0)
						{
						_cube_material3.mainTexture = _cube_texture1_3;
						cub1 = true;
					}
					else
					{
						if (rand == 1)
							{
							_cube_material3.mainTexture = _cube_texture2_3;
							cub2 = true;
						}
						else
						{
							if (rand == 2)
								{
								_cube_material3.mainTexture = _cube_texture3_3;
								cub3 = true;
							}
							else
							{
								if (rand == 3)
									{
									_cube_material3.mainTexture = _cube_texture4_3;
									cub4 = true;
								}
								else
								{
									if (rand == 4)
										{
										_cube_material3.mainTexture = _cube_texture5_3;
										cub5 = true;
									}
								}
							}
						}
					}
					// Keeps only the column-3 rows a material received, then clears the rest of
					// the grid.
					if (!cub1)
					{
						_cube_texture1_3 = null;
					}
					if (!cub2)
					{
						_cube_texture2_3 = null;
					}
					if (!cub3)
					{
						_cube_texture3_3 = null;
					}
					if (!cub4)
					{
						_cube_texture4_3 = null;
					}
					if (!cub5)
					{
						_cube_texture5_3 = null;
					}
					_cube_texture1_1 = null;
					_cube_texture1_2 = null;
					_cube_texture1_4 = null;
					_cube_texture1_5 = null;
					_cube_texture2_1 = null;
					_cube_texture2_2 = null;
					_cube_texture2_4 = null;
					_cube_texture2_5 = null;
					_cube_texture3_1 = null;
					_cube_texture3_2 = null;
					_cube_texture3_4 = null;
					_cube_texture3_5 = null;
					_cube_texture4_1 = null;
					_cube_texture4_2 = null;
					_cube_texture4_4 = null;
					_cube_texture4_5 = null;
					_cube_texture5_1 = null;
					_cube_texture5_2 = null;
					_cube_texture5_4 = null;
					_cube_texture5_5 = null;
					// Ship choices: 0 gives texture 5, 1 texture 2 and 2 texture 4; textures 1 and
					// 3 are cleared.
					Rand(3);
					if (rand == 0)
							_ship_material.mainTexture = _ship_texture5;
					else
					{
						if (rand == 1)
								_ship_material.mainTexture = _ship_texture2;
						else
						{
							if (rand == 2)
									_ship_material.mainTexture = _ship_texture4;
						}
					}
					_ship_texture1 = null;
					_ship_texture3 = null;
				}
				else
				{
					// Set 4: the same steps against the column-4 textures.
					if (rand == 3)
						{
						ter1 = _texture4_1;
						ter2 = _texture4_2;
						ter3 = _texture4_3;
						_texture1_1 = null;
						_texture1_2 = null;
						_texture1_3 = null;
						_texture2_1 = null;
						_texture2_2 = null;
						_texture2_3 = null;
						_texture3_1 = null;
						_texture3_2 = null;
						_texture3_3 = null;
						_texture5_1 = null;
						_texture5_2 = null;
						_texture5_3 = null;
						Rand(5);
						if (rand == 0)
							{
							_cube_material1.mainTexture = _cube_texture1_4;
							cub1 = true;
						}
						else
						{
							if (rand == 1)
								{
								_cube_material1.mainTexture = _cube_texture2_4;
								cub2 = true;
							}
							else
							{
								if (rand == 2)
									{
									_cube_material1.mainTexture = _cube_texture3_4;
									cub3 = true;
								}
								else
								{
									if (rand == 3)
										{
										_cube_material1.mainTexture = _cube_texture4_4;
										cub4 = true;
									}
									else
									{
										if (rand == 4)
											{
											_cube_material1.mainTexture = _cube_texture5_4;
											cub5 = true;
										}
									}
								}
							}
						}
						Rand(5);
						if (rand == 0)
							{
							_cube_material2.mainTexture = _cube_texture1_4;
							cub1 = true;
						}
						else
						{
							if (rand == 1)
								{
								_cube_material2.mainTexture = _cube_texture2_4;
								cub2 = true;
							}
							else
							{
								if (rand == 2)
									{
									_cube_material2.mainTexture = _cube_texture3_4;
									cub3 = true;
								}
								else
								{
									if (rand == 3)
										{
										_cube_material2.mainTexture = _cube_texture4_4;
										cub4 = true;
									}
									else
									{
										if (rand == 4)
											{
											_cube_material2.mainTexture = _cube_texture5_4;
											cub5 = true;
										}
									}
								}
							}
						}
						Rand(5);
						if (rand == 0)
							{
							_cube_material3.mainTexture = _cube_texture1_4;
							cub1 = true;
						}
						else
						{
							if (rand == 1)
								{
								_cube_material3.mainTexture = _cube_texture2_4;
								cub2 = true;
							}
							else
							{
								if (rand == 2)
									{
									_cube_material3.mainTexture = _cube_texture3_4;
									cub3 = true;
								}
								else
								{
									if (rand == 3)
										{
										_cube_material3.mainTexture = _cube_texture4_4;
										cub4 = true;
									}
									else
									{
										if (rand == 4)
											{
											_cube_material3.mainTexture = _cube_texture5_4;
											cub5 = true;
										}
									}
								}
							}
						}
						// Keeps only the column-4 rows a material received, then clears the rest
						// of the grid.
						if (!cub1)
						{
							_cube_texture1_4 = null;
						}
						if (!cub2)
						{
							_cube_texture2_4 = null;
						}
						if (!cub3)
						{
							_cube_texture3_4 = null;
						}
						if (!cub4)
						{
							_cube_texture4_4 = null;
						}
						if (!cub5)
						{
							_cube_texture5_4 = null;
						}
						_cube_texture1_1 = null;
						_cube_texture1_2 = null;
						_cube_texture1_3 = null;
						_cube_texture1_5 = null;
						_cube_texture2_1 = null;
						_cube_texture2_2 = null;
						_cube_texture2_3 = null;
						_cube_texture2_5 = null;
						_cube_texture3_1 = null;
						_cube_texture3_2 = null;
						_cube_texture3_3 = null;
						_cube_texture3_5 = null;
						_cube_texture4_1 = null;
						_cube_texture4_2 = null;
						_cube_texture4_3 = null;
						_cube_texture4_5 = null;
						_cube_texture5_1 = null;
						_cube_texture5_2 = null;
						_cube_texture5_3 = null;
						_cube_texture5_5 = null;
						// The only four-way ship draw: 0 gives texture 1, 1 texture 5, 2 texture 2
						// and 3 texture 3; only texture 4 is cleared.
						Rand(4);
						if (rand == 0)
								_ship_material.mainTexture = _ship_texture1;
						else
						{
							if (rand == 1)
									_ship_material.mainTexture = _ship_texture5;
							else
							{
								if (rand == 2)
										_ship_material.mainTexture = _ship_texture2;
								else
								{
									if (rand == 3)
											_ship_material.mainTexture = _ship_texture3;
								}
							}
						}
						_ship_texture4 = null;
					}
					else
					{
						// Set 5: reached only with rand 4, since Rand(5) returns 0..4 and the four
						// earlier tests failed.
						if (rand == 4)
							{
							ter1 = _texture5_1;
							ter2 = _texture5_2;
							ter3 = _texture5_3;
							_texture1_1 = null;
							_texture1_2 = null;
							_texture1_3 = null;
							_texture2_1 = null;
							_texture2_2 = null;
							_texture2_3 = null;
							_texture3_1 = null;
							_texture3_2 = null;
							_texture3_3 = null;
							_texture4_1 = null;
							_texture4_2 = null;
							_texture4_3 = null;
							Rand(5);
							if (rand == 0)
								{
								_cube_material1.mainTexture = _cube_texture1_5;
								cub1 = true;
							}
							else
							{
								if (rand == 1)
									{
									_cube_material1.mainTexture = _cube_texture2_5;
									cub2 = true;
								}
								else
								{
									if (rand == 2)
										{
										_cube_material1.mainTexture = _cube_texture3_5;
										cub3 = true;
									}
									else
									{
										if (rand == 3)
											{
											_cube_material1.mainTexture = _cube_texture4_5;
											cub4 = true;
										}
										else
										{
											if (rand == 4)
												{
												_cube_material1.mainTexture = _cube_texture5_5;
												cub5 = true;
											}
										}
									}
								}
							}
							Rand(5);
							if (rand == 0)
								{
								_cube_material2.mainTexture = _cube_texture1_5;
								cub1 = true;
							}
							else
							{
								if (rand == 1)
									{
									_cube_material2.mainTexture = _cube_texture2_5;
									cub2 = true;
								}
								else
								{
									if (rand == 2)
										{
										_cube_material2.mainTexture = _cube_texture3_5;
										cub3 = true;
									}
									else
									{
										if (rand == 3)
											{
											_cube_material2.mainTexture = _cube_texture4_5;
											cub4 = true;
										}
										else
										{
											if (rand == 4)
												{
												_cube_material2.mainTexture = _cube_texture5_5;
												cub5 = true;
											}
										}
									}
								}
							}
							Rand(5);
							if (rand == 0)
								{
								_cube_material3.mainTexture = _cube_texture1_5;
								cub1 = true;
							}
							else
							{
								if (rand == 1)
									{
									_cube_material3.mainTexture = _cube_texture2_5;
									cub2 = true;
								}
								else
								{
									if (rand == 2)
										{
										_cube_material3.mainTexture = _cube_texture3_5;
										cub3 = true;
									}
									else
									{
										if (rand == 3)
											{
											_cube_material3.mainTexture = _cube_texture4_5;
											cub4 = true;
										}
										else
										{
											if (rand == 4)
												{
												_cube_material3.mainTexture = _cube_texture5_5;
												cub5 = true;
											}
										}
									}
								}
							}
							// Keeps only the column-5 rows a material received, then clears the
							// rest of the grid.
							if (!cub1)
							{
								_cube_texture1_5 = null;
							}
							if (!cub2)
							{
								_cube_texture2_5 = null;
							}
							if (!cub3)
							{
								_cube_texture3_5 = null;
							}
							if (!cub4)
							{
								_cube_texture4_5 = null;
							}
							if (!cub5)
							{
								_cube_texture5_5 = null;
							}
							_cube_texture1_1 = null;
							_cube_texture1_2 = null;
							_cube_texture1_3 = null;
							_cube_texture1_4 = null;
							_cube_texture2_1 = null;
							_cube_texture2_2 = null;
							_cube_texture2_3 = null;
							_cube_texture2_4 = null;
							_cube_texture3_1 = null;
							_cube_texture3_2 = null;
							_cube_texture3_3 = null;
							_cube_texture3_4 = null;
							_cube_texture4_1 = null;
							_cube_texture4_2 = null;
							_cube_texture4_3 = null;
							_cube_texture4_4 = null;
							_cube_texture5_1 = null;
							_cube_texture5_2 = null;
							_cube_texture5_3 = null;
							_cube_texture5_4 = null;
							// Ship choices for set 5: 0 gives texture 1, 1 texture 3 and 2 texture
							// 4.
							Rand(3);
							if (rand == 0)
									_ship_material.mainTexture = _ship_texture1;
							else
							{
								if (rand == 1)
										_ship_material.mainTexture = _ship_texture3;
								else
								{
									if (rand == 2)
											_ship_material.mainTexture = _ship_texture4;
								}
							}
							_ship_texture1 = null;
							_ship_texture2 = null;
							_ship_texture5 = null;
						}
					}
				}
			}
		}
		// Skybox draw, run for every set: rand n assigns _skybox(n+1) to RenderSettings.skybox and
		// clears the other nine fields. Example: 7 gives _skybox8.
		Rand(10);
		if (rand == 0)
			{
			RenderSettings.skybox = _skybox1;
			_skybox2 = null;
			_skybox3 = null;
			_skybox4 = null;
			_skybox5 = null;
			_skybox6 = null;
			_skybox7 = null;
			_skybox8 = null;
			_skybox9 = null;
			_skybox10 = null;
		}
		else
		{
			if (rand == 1)
				{
				RenderSettings.skybox = _skybox2;
				_skybox1 = null;
				_skybox3 = null;
				_skybox4 = null;
				_skybox5 = null;
				_skybox6 = null;
				_skybox7 = null;
				_skybox8 = null;
				_skybox9 = null;
				_skybox10 = null;
			}
			else
			{
				if (rand == 2)
					{
					RenderSettings.skybox = _skybox3;
					_skybox1 = null;
					_skybox2 = null;
					_skybox4 = null;
					_skybox5 = null;
					_skybox6 = null;
					_skybox7 = null;
					_skybox8 = null;
					_skybox9 = null;
					_skybox10 = null;
				}
				else
				{
					if (rand == 3)
						{
						RenderSettings.skybox = _skybox4;
						_skybox1 = null;
						_skybox2 = null;
						_skybox3 = null;
						_skybox5 = null;
						_skybox6 = null;
						_skybox7 = null;
						_skybox8 = null;
						_skybox9 = null;
						_skybox10 = null;
					}
					else
					{
						if (rand == 4)
							{
							RenderSettings.skybox = _skybox5;
							_skybox1 = null;
							_skybox2 = null;
							_skybox3 = null;
							_skybox4 = null;
							_skybox6 = null;
							_skybox7 = null;
							_skybox8 = null;
							_skybox9 = null;
							_skybox10 = null;
						}
						else
						{
							if (rand == 5)
								{
								RenderSettings.skybox = _skybox6;
								_skybox1 = null;
								_skybox2 = null;
								_skybox3 = null;
								_skybox4 = null;
								_skybox5 = null;
								_skybox7 = null;
								_skybox8 = null;
								_skybox9 = null;
								_skybox10 = null;
							}
							else
							{
								if (rand == 6)
									{
									RenderSettings.skybox = _skybox7;
									_skybox1 = null;
									_skybox2 = null;
									_skybox3 = null;
									_skybox4 = null;
									_skybox5 = null;
									_skybox6 = null;
									_skybox8 = null;
									_skybox9 = null;
									_skybox10 = null;
								}
								else
								{
									if (rand == 7)
										{
										RenderSettings.skybox = _skybox8;
										_skybox1 = null;
										_skybox2 = null;
										_skybox3 = null;
										_skybox4 = null;
										_skybox5 = null;
										_skybox6 = null;
										_skybox7 = null;
										_skybox9 = null;
										_skybox10 = null;
									}
									else
									{
										if (rand == 8)
											{
											RenderSettings.skybox = _skybox9;
											_skybox1 = null;
											_skybox2 = null;
											_skybox3 = null;
											_skybox4 = null;
											_skybox5 = null;
											_skybox6 = null;
											_skybox7 = null;
											_skybox8 = null;
											_skybox10 = null;
										}
										else
										{
											if (rand == 9)
												{
												RenderSettings.skybox = _skybox10;
												_skybox1 = null;
												_skybox2 = null;
												_skybox3 = null;
												_skybox4 = null;
												_skybox5 = null;
												_skybox6 = null;
												_skybox7 = null;
												_skybox8 = null;
												_skybox9 = null;
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Called every frame. The first three calls each spawn one opening piece regardless of
	/// position, at z 0, 614 and 2457. After that a ter3 copy spawns only when this object's z
	/// comes within 500 of counter.
	/// </summary>
	public virtual void Update()
	{
		if (counter == 0)
			{
			// Uses counter before it is raised, so this piece sits at z 0; every piece shares x 30
			// and a 270-degree rotation about x.
			Instantiate(ter1, new Vector3(30, 0, counter), Quaternion.Euler(new Vector3(270, 0, 0)));
			counter += 614;
		}
		else
		{
			if (counter == 614)
				{
				Instantiate(ter2, new Vector3(30, 0, counter), Quaternion.Euler(new Vector3(270, 0, 0)));
				// Jumps straight to 2457, the z where ter3 goes on the next frame.
				counter = 2457;
			}
			else
			{
				if (counter == 2457)
					{
					Instantiate(ter3, new Vector3(30, 0, counter), Quaternion.Euler(new Vector3(270, 0, 0)));
					// 3000 enters the endless branch; the first check there spawns once z exceeds
					// 2500.
					counter = 3000;
				}
				else
				{
					// Endless phase: spawns when z passes counter-500. The new piece sits at
					// counter. Example: counter=3000 and z=2501 give a piece at 3000, and
					// counter becomes 4250, so the next spawn is due at z>3750.
					if (transform.position.z > counter - 500)
					{
						Instantiate(ter3, new Vector3(30, 0, counter), Quaternion.Euler(new Vector3(270, 0, 0)));
						counter += 1250;
					}
				}
			}
		}
	}

	/// <summary>
	/// Unity's integer Random.Range excludes its max, so rand falls in 0..range-1 with each value
	/// equally likely. For Rand(5) that means every chain in Start has exactly one branch per
	/// outcome.
	/// </summary>
	public virtual void Rand(int range)
	{
		rand = (int)UnityEngine.Random.Range(0, range);
	}
}
