/*
 * Places obstacle prefabs along z at fixed intervals. Start fills positions until counter reaches
 * 80000. Each time the Camera passes the z threshold, Update spawns until counter reaches 80000
 * beyond it and raises the threshold by 40000. Spawn picks one of six categories at random, then a
 * lane or prefab within that category, all sharing the rand field that Rand overwrites.
 */
using UnityEngine;

[System.Serializable]
public class Random_Spawn : MonoBehaviour {
	/// <summary>
	/// Distance added to counter per Spawn; the sum is cast to int, so any fraction of a step is
	/// dropped each time.
	/// </summary>
	public float _step = 700;
	public float _lenght = 100000;
	public float _begin = 700;

	public GameObject cube0;
	public GameObject cube1;
	public GameObject cube2;
	public GameObject cube3;
	public GameObject cube4;
	public GameObject cube5;
	public GameObject cube6;
	public GameObject cube7;
	public GameObject cube8;
	public GameObject cube9;
	public GameObject cube10;
	public GameObject cube11;
	public GameObject cube12;
	public GameObject cube13;

	private int rand;
	private int counter;
	private float leng;
	private int prev;
	private GameObject cam;
	/// <summary>
	/// Camera z threshold: with default values, counter is 80500 after Start, and passing 40000
	/// spawns until counter reaches 120000, after which the threshold becomes 80000.
	/// </summary>
	private int z=40000;
	
	public virtual void Start () {
		leng = _lenght - _begin;
		cam = GameObject.Find("Camera");
		
		
		while (counter < 80000) Spawn();
	}
	
	public virtual void Update () {
		if (cam.transform.position.z > z) {
			while (counter < 80000+z) Spawn();
			z = z + 40000;
		}
	}
	
	public virtual void Spawn () {
		// Counter advances before placing, so with default values the first object sits at z
		// 700+700=1400.
		counter = (int)(counter + _step);
		
		Rand(6);
		// Category 5 never comes up twice in a row, because a repeat is rerolled until it differs.
		if (rand == 5 && prev == 5) while(rand == 5) Rand(6);
		prev = rand;
		
		// Categories 0 and 1 put one prefab in a lane at x 10, 30 or 50, while categories 2 to 4
		// choose among several prefabs at x 0.
		if (rand == 0) {
			Rand(3);
			if (rand == 0)	Instantiate(cube0, new Vector3(10, 9.9f, counter + _begin), Quaternion.identity);
			else if (rand == 1)	Instantiate(cube0, new Vector3(30, 9.9f, counter + _begin), Quaternion.identity);
			else if (rand == 2)	Instantiate(cube0, new Vector3(50, 9.9f, counter + _begin), Quaternion.identity);
		} else if (rand == 1) {
			Rand(3);
			if (rand == 0)	Instantiate(cube1, new Vector3(10, 0, counter + _begin), Quaternion.identity);
			else if (rand == 1)	Instantiate(cube1, new Vector3(30, 0, counter + _begin), Quaternion.identity);
			else if (rand == 2)	Instantiate(cube1, new Vector3(50, 0, counter + _begin), Quaternion.identity);
		} else if (rand == 2) {
			Rand(6);
			if (rand == 0)	Instantiate(cube2, new Vector3(0, -10, counter + _begin), Quaternion.identity);
			else if (rand == 1)	Instantiate(cube3, new Vector3(0, -10, counter + _begin), Quaternion.identity);
			else if (rand == 2)	Instantiate(cube4, new Vector3(0, -10, counter + _begin), Quaternion.identity);
			else if (rand == 3)	Instantiate(cube5, new Vector3(0, -10, counter + _begin), Quaternion.identity);
			else if (rand == 4)	Instantiate(cube6, new Vector3(0, -10, counter + _begin), Quaternion.identity);
			else if (rand == 5)	Instantiate(cube7, new Vector3(0, -10, counter + _begin), Quaternion.identity);
		} else if (rand == 3) {
			Rand(2);
			if (rand == 0)	Instantiate(cube8, new Vector3(0, -10, counter + _begin), Quaternion.identity);
			else if (rand == 1)	Instantiate(cube9, new Vector3(0, -10, counter + _begin), Quaternion.identity);
		}else if (rand == 4) {
			Rand(3);
			if (rand == 0)	Instantiate(cube10, new Vector3(0, 9.9f, counter + _begin), Quaternion.identity);
			else if (rand == 1)	Instantiate(cube11, new Vector3(0, 9.9f, counter + _begin), Quaternion.identity);
			else if (rand == 2)	Instantiate(cube12, new Vector3(0, 9.9f, counter + _begin), Quaternion.identity);
		} else if (rand == 5) 	Instantiate(cube13, new Vector3(30, 0, counter + _begin), Quaternion.identity);
	}
	
	/// <summary>
	/// Random.Range with int arguments excludes the upper bound, so Rand(6) yields 0 to 5.
	/// </summary>
	public virtual void Rand(int range) {
		rand = Random.Range (0, range);
	}
}
