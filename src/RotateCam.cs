/*
 * Swings the object about its own up axis, 2 degrees per second, from its starting angle to 20
 * degrees the other way and back, reversing when angleNow reaches either end.
 */
using UnityEngine;

public class RotateCam : MonoBehaviour
{
	float angleT;

	float angleNow;

	int speed = 2;

	float angleFull = -20.0f;
	bool wayFlag = true;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		if (wayFlag) {
			angleT = -speed * Time.deltaTime;
			angleNow += angleT;
			gameObject.transform.Rotate (Vector3.up, angleT);
			if (angleNow <= angleFull) {
				wayFlag = false;
			}
		} else {
			angleT = speed * Time.deltaTime;
			angleNow += angleT;
			gameObject.transform.Rotate (Vector3.up, angleT);
			if (angleNow >= 0) {
				wayFlag = true;
			}
		}
	}
}
