/*
 * Keeps a mini-map camera over a target: it copies the target's X and Z position and its Y
 * rotation, while holding its own height and its other two angles. assignValue sets both target
 * and myTransform, so it must be called before following starts. Dis_assignValue clears both and
 * stops following.
 */
using UnityEngine;
public class camer_mini_map : MonoBehaviour 
{

		public Transform target; 
		public float distance = 10.0f; 
		public float height = 2.5f; 
		public float pitchAngle = -2.5f;
		public float rotationDamping = 3.0f; 
		public float heightDamping = 2.0f;
		public float yawAngle; 
		[HideInInspector] 
		public float x; 
		[HideInInspector] 
		public float distanceMin = 4.0f; 
		[HideInInspector] 
		public float distanceMax = 30.0f; 
		[HideInInspector] 
		public float y = 0.0f;
		
		private float currentYawRotationAngle; 
		private float wantedYawRotationAngle;
		private float currentHeight; 
		private float wantedHeight;
		
		private float deltaPitchAngle;
		
		private Vector3 deltaMovement;
		
		private Vector3 oldVelocity;
		private Vector3 deltaVelocity;
		
		private Vector3 velocity; 
		private Vector3 accel;
		
		private float centrifugalAccel;
		
		[HideInInspector]
		public Transform myTransform;


		void Start () 
		{ 
		
		}

		void Update () 
		{
		
		}

	/// <summary>
	/// LateUpdate runs after the target has moved this frame, so the camera does not trail one
	/// frame behind.
	/// </summary>
	void LateUpdate() 
		{ 
		
		if(target){ 
				
			transform.position = new Vector3(target.position.x,myTransform.position.y,target.position.z); 
			transform.eulerAngles=new Vector3(myTransform.eulerAngles.x,target.eulerAngles.y,myTransform.eulerAngles.z);
		
		} 

	} 
	public void assignValue(GameObject obj){
		target=obj.GetComponent<Transform>();
		myTransform=transform;
	}
	public void Dis_assignValue(){
		target=null;
		myTransform=null;
	}
}
