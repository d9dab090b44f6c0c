// Stands in for Unity 4 Standard Assets: the camera script SmoothFollow and the image effect MotionBlur (global
// namespace). SmoothFollow keeps its camera behind the target, damped as the standard script; MotionBlur draws nothing.
using System;
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	void LateUpdate()
	{
		if (!target) return;

		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;

		currentRotationAngle = LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

		// behind the target: distance metres back along the damped heading, at the damped height
		double yaw = currentRotationAngle * Math.PI / 180.0;
		Vector3 t = target.position;
		Vector3 p = new Vector3(t.x - (float)Math.Sin(yaw) * distance, currentHeight, t.z - (float)Math.Cos(yaw) * distance);
		transform.position = p;

		// LookAt(target)
		float dx = t.x - p.x, dy = t.y - p.y, dz = t.z - p.z;
		float lookYaw = (float)(Math.Atan2(dx, dz) * 180.0 / Math.PI);
		float lookPitch = (float)(-Math.Atan2(dy, Math.Sqrt(dx * dx + dz * dz)) * 180.0 / Math.PI);
		transform.eulerAngles = new Vector3(lookPitch, lookYaw, 0f);
	}

	static float Lerp(float a, float b, float t)
	{
		t = t < 0f ? 0f : t > 1f ? 1f : t;
		return a + (b - a) * t;
	}

	static float LerpAngle(float a, float b, float t)
	{
		float delta = (b - a) % 360f;
		if (delta < 0f) delta += 360f;
		if (delta > 180f) delta -= 360f;
		return a + delta * (t < 0f ? 0f : t > 1f ? 1f : t);
	}
}

public class MotionBlur : MonoBehaviour
{
	public float blurAmount = 0.8f;
	public bool extraBlur = false;
}
