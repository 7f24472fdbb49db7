/*
 * On start, scales the object's z position by DepthMultiplier, then gives each object named
 * just_cube a random z rotation of 0, 90, 180 or 270 degrees, keeping its x and y Euler angles.
 */
using UnityEngine;

public class CubeRotator : MonoBehaviour {

	/// <summary>
	/// Applied once in Start; with the default, a z of 0.5 becomes 200.
	/// </summary>
	public float DepthMultiplier = 400;

	private int rand;
	private Transform child;

	void Start() {
		// Z
		float Zm = transform.position.z * DepthMultiplier;
		transform.position = new Vector3(transform.position.x,
										 transform.position.y,
										 Zm);

		// 回転
		Transform[] T = GetComponentsInChildren<Transform>();
		// Covers this object itself and its active descendants at any depth, and each match gets
		// its own draw.
		foreach (Transform trans in T) {
			// 子から対象を探す
			if (trans.name == "just_cube") {
				// ランダムに生成、一定の向きのみ
				rand = Random.Range(0, 4);

				if (rand == 0) {
					int angle = 90;
					Quaternion rotation = trans.transform.rotation;
					Vector3 euler = rotation.eulerAngles;
					euler.z = angle;
					rotation.eulerAngles = euler;
					trans.transform.rotation = rotation;
				} else if (rand == 1) {
					int angle = 180;
					Quaternion rotation = trans.transform.rotation;
					Vector3 euler = rotation.eulerAngles;
					euler.z = angle;
					rotation.eulerAngles = euler;
					trans.transform.rotation = rotation;
				} else if (rand == 2) {
					int angle = 270;
					Quaternion rotation = trans.transform.rotation;
					Vector3 euler = rotation.eulerAngles;
					euler.z = angle;
					rotation.eulerAngles = euler;
					trans.transform.rotation = rotation;
				} else if (rand == 3) {
					int angle = 0;
					Quaternion rotation = trans.transform.rotation;
					Vector3 euler = rotation.eulerAngles;
					euler.z = angle;
					rotation.eulerAngles = euler;
					trans.transform.rotation = rotation;
				}
			}
		}
	}
}
