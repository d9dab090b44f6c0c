// Stands in for the Asset Store package "AI Driver Toolkit": AIDriverController drives its car along waypoints,
// AIDriverMotor gives the speed (torque / 10 m/s; a disabled motor stops the car), AIRespawnController puts a car
// that is stuck back on the last waypoint it passed.
using System;
using UnityEngine;

public class AIDriverController : MonoBehaviour
{
	[HideInInspector]
	public int currentWaypoint = 0;
	public Transform[] waypoints;
	public float waypointRadius = 5f;

	bool motorWasOn;

	void FixedUpdate()
	{
		if (waypoints == null || waypoints.Length == 0) return;
		Rigidbody body = GetComponent<Rigidbody>();
		AIDriverMotor motor = GetComponent<AIDriverMotor>();
		if (motor == null || !motor.enabled)
		{
			// the motor is off: the car brakes to a stop once
			if (motorWasOn && body != null) body.velocity = Vector3.zero;
			motorWasOn = false;
			return;
		}
		motorWasOn = true;

		if (currentWaypoint < 0 || currentWaypoint >= waypoints.Length) currentWaypoint = 0;
		Vector3 pos = transform.position;
		Vector3 goal = waypoints[currentWaypoint].position;
		float dx = goal.x - pos.x, dy = goal.y - pos.y, dz = goal.z - pos.z;
		float dist = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
		if (dist < waypointRadius)
		{
			currentWaypoint = (currentWaypoint + 1) % waypoints.Length;
			goal = waypoints[currentWaypoint].position;
			dx = goal.x - pos.x; dy = goal.y - pos.y; dz = goal.z - pos.z;
			dist = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
		}
		if (dist < 0.0001f) return;

		Vector3 e = transform.eulerAngles;
		transform.eulerAngles = new Vector3(e.x, (float)(Math.Atan2(dx, dz) * 180.0 / Math.PI), e.z);

		float speed = motor.torque / 10f;
		Vector3 velocity = new Vector3(dx / dist * speed, dy / dist * speed, dz / dist * speed);
		if (body != null) body.velocity = velocity;
		else transform.position = pos + velocity * Time.deltaTime;
	}
}

public class AIDriverMotor : MonoBehaviour
{
	public float torque = 150f;
}

public class AIRespawnController : MonoBehaviour
{
	public float timeTillRespawn = 5f;
	public float stuckDistance = 1f;

	Vector3 anchor;
	float anchorTime;
	float lastUpdate = -1f;

	void Update()
	{
		// (re)start watching when first run or after being disabled for a while
		if (lastUpdate < 0f || Time.time - lastUpdate > 0.5f) Watch();
		lastUpdate = Time.time;

		Vector3 p = transform.position;
		float dx = p.x - anchor.x, dy = p.y - anchor.y, dz = p.z - anchor.z;
		if (dx * dx + dy * dy + dz * dz > stuckDistance * stuckDistance)
		{
			Watch();
			return;
		}
		if (Time.time - anchorTime < timeTillRespawn) return;

		AIDriverController driver = GetComponent<AIDriverController>();
		if (driver != null && driver.waypoints != null && driver.waypoints.Length > 0)
		{
			int n = driver.waypoints.Length;
			int next = ((driver.currentWaypoint % n) + n) % n;
			Transform last = driver.waypoints[(next - 1 + n) % n];
			Vector3 lp = last.position;
			Vector3 np = driver.waypoints[next].position;
			transform.position = lp;
			transform.eulerAngles = new Vector3(0f, (float)(Math.Atan2(np.x - lp.x, np.z - lp.z) * 180.0 / Math.PI), 0f);
			Rigidbody body = GetComponent<Rigidbody>();
			if (body != null)
			{
				body.velocity = Vector3.zero;
				body.angularVelocity = Vector3.zero;
			}
		}
		Watch();
	}

	void Watch()
	{
		anchor = transform.position;
		anchorTime = Time.time;
	}
}
