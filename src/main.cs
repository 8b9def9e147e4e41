/*
 * Simulates a four-wheel steering drive from gamepad sticks and draws each vector as a scaled,
 * rotated object. Each frame, Update gets four wheel vectors from calcuSteering and splits them
 * into their mean (translation, object 4) and each wheel's offset from it (rotation, objects 5–8).
 * The mean and a turn rate are integrated into odmetry, which places and turns object 9.
 * VectorObjects needs ten assigned entries.
 */
using UnityEngine;

public class main : MonoBehaviour {

	public GameObject[] VectorObjects = new GameObject[10];

	// 0~3 ホイールの向き
	// 	0 左上
	// 	1 左下
	// 	2 右下
	// 	3 右上
	// 4 ロボット平均（平行移動方向を表す）
	// 5~8 ロボット差分（回転の向きを表す）
	// 9 ロボットの向き（回転ブレがない）
	
	// ゲームパッドの名称を定義
	string LX = "Horizontal";
	string LY = "Vertical";
	string RX = "RX";
	string RY ="RY";

	/// <summary>
	/// Pose kept across frames: x and y position, z heading in radians.
	/// </summary>
	Vector3 odmetry = Vector3.zero;


	void Start () {
		for (int i=0; i<VectorObjects.Length; i++) {
			setVector(i, 0, 0);
		}
		//1差し入れ確認用
		setVector(9, 1, 0);
	}
	
	// Update is called once per frame
	void Update () {

		Vector2[] v = new Vector2[4];
		{
			//4輪それぞれの合成ベクトル計算
			calcuSteering(Input.GetAxis(LX), Input.GetAxis(LY), -Input.GetAxis(RX), v);

			//4輪それぞれの合成ベクトルセット
			setSteeringVector(0, v);

			//差し入れ前後の合成ベクトルの算出
			Vector2 v_average = calcuAverage(0,v);
			setVector(4, v_average);

			//差し入れ移動の算出
			Vector2[] v_result = new Vector2[4];
			// The turn terms cancel in the mean, so these offsets hold only rotation. With the
			// sign rule below, deltaTheta equals 1.4·theta: for theta 0.5, wheel 0's offset is
			// (-0.49, 0.49), length 0.7, and since x<0 the result is +0.7.
			calcuDifference(0, v_average, v, v_result);
			setSteeringVector(5, v_result);

			//オドメトリ増分推定
			odmetry = calcuOdmetryForAbsoluteAngle(odmetry, v_average, v_result[0].magnitude * ((v_result[0].x>=0)? -1:1));
			setRobotPos(odmetry);
			//1差し入れ確認用
			Debug.Log(odmetry.x + ", " + odmetry.y + ", " + odmetry.z);
		}
	}

	/// <summary>
	/// Adds this frame's motion along world axes and ignores the current heading.
	/// </summary>
	Vector3 calcuOdmetryForAbsoluteAngle(Vector3 odmetry, Vector2 deltaXY, float deltaTheta)
	{
		Vector3 result = odmetry;
		result.x += deltaXY.x * Time.deltaTime;
		result.y += deltaXY.y * Time.deltaTime;
		result.z += deltaTheta * Time.deltaTime;
		
		return result;
	}

	/// <summary>
	/// Rotates deltaXY by the stored heading z first, treating it as robot-frame motion.
	/// </summary>
	Vector3 calcuOdmetryForRobotAngle(Vector3 odmetry, Vector2 deltaXY, float deltaTheta)
	{
		Vector3 result = odmetry;
		result.x += (deltaXY.x * Mathf.Cos(odmetry.z) - deltaXY.y * Mathf.Sin(odmetry.z)) * Time.deltaTime;
		result.y += (deltaXY.x * Mathf.Sin(odmetry.z) + deltaXY.y * Mathf.Cos(odmetry.z)) * Time.deltaTime;
		result.z += deltaTheta * Time.deltaTime;

		return result;
	}

	void setRobotPos (Vector3 odmetry) {
		Vector3 position =  VectorObjects[9].transform.localPosition;
		Vector3 euler = VectorObjects[9].transform.eulerAngles;
		position.x = odmetry.x;
		position.y = odmetry.y;
		// The heading is kept in radians, but Euler angles take degrees.
		euler.z = odmetry.z * Mathf.Rad2Deg;
		VectorObjects[9].transform.localPosition = position;
		VectorObjects[9].transform.eulerAngles = euler;
	}

	void calcuSteering (float x, float y, float theta, Vector2[] v) {
		float radiusOuter = 0.7f;
		float scale = 2.0f;
		float omega = Mathf.PI / 4;

		// Each wheel adds radius·theta times a unit vector at its corner; with theta 0, all four
		// equal 2·(x,y).
		v[0].x = x - radiusOuter * theta * Mathf.Sin (omega);
		v[0].y = y + radiusOuter * theta * Mathf.Cos (omega);
		v[1].x = x - radiusOuter * theta * Mathf.Cos (omega);
		v[1].y = y - radiusOuter * theta * Mathf.Sin (omega);
		v[2].x = x + radiusOuter * theta * Mathf.Sin (omega);
		v[2].y = y - radiusOuter * theta * Mathf.Cos (omega);
		v[3].x = x + radiusOuter * theta * Mathf.Cos (omega);
		v[3].y = y + radiusOuter * theta * Mathf.Sin (omega);

		for (int i=0; i<4; i++) {
			v[i] *= scale;
		}
	}

	Vector2 calcuAverage (int num, Vector2[] v) {
		Vector2 result = Vector2.zero;
		for (int i=0; i<4; i++) {
			result += v[num + i];
		}
		result /= 4;
		return result;
	}
	
	void calcuDifference (int num, Vector2 v_average, Vector2[] v, Vector2[] result) {
		for (int i=0; i<4; i++) {
			result[i] = v[num + i] - v_average;
		}
	}
	
	void setSteeringVector (int num, Vector2[] v) {
		for (int i=0; i<4; i++) {
			setVector (num + i, v [i]);
		}		
	}

	void setVector (int num, Vector2 v) {
		float speed = v.magnitude;
		// Atan2(0,0) is 0, so a zero-length arrow points along +x.
		float rot = Mathf.Atan2 (v.y, v.x);
		setVector (num, speed, rot);
	}
	void setVector (int num, float speed, float rad) {
		Vector3 scale = VectorObjects [num].transform.localScale;
		Vector3 euler = VectorObjects [num].transform.eulerAngles;
		// The arrow's length is shown by the x scale and its direction by the z rotation.
		scale.x = speed;
		euler.z = rad * Mathf.Rad2Deg;
		VectorObjects [num].transform.localScale = scale;
		VectorObjects [num].transform.eulerAngles = euler;
	}
}
