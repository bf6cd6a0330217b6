/*
 * Keeps a visible wheel matched to a WheelCollider. Each frame it places the wheel at the ground
 * contact found by a downward raycast, or at full suspension extension, and spins and steers it
 * from the collider.
 */
using UnityEngine;

public class wheelalign : MonoBehaviour {
	
	private float rotationvalue = 0.0f;	
	public WheelCollider corresponding;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		Vector3 rayorigin = corresponding.transform.TransformPoint(corresponding.center);
		if(Physics.Raycast(rayorigin, -corresponding.transform.up , out hit, (corresponding.suspensionDistance + corresponding.radius))) {
			transform.position = hit.point + (corresponding.transform.up * corresponding.radius);
    	} else {
        	transform.position = rayorigin - (corresponding.transform.up * corresponding.suspensionDistance);
    	}
		// rpm*6 is degrees per second (360/60), e.g. 100 rpm adds 600 degrees each second.
		rotationvalue += corresponding.rpm * 6.0f * Time.deltaTime;	
    	transform.rotation = corresponding.transform.rotation * Quaternion.Euler(rotationvalue ,corresponding.steerAngle  , 0);

	}
	void OnCollisionEnter(Collision col) {
		
		if( col.gameObject ) {
			col.transform.parent = transform;

		}
	}
}
