/*
 * Each frame, reads the vertical axis into the sibling Vehicle2D's torque and its negated tilt,
 * and brakes while Space is held.
 */
using UnityEngine;

public class V2DInputController : MonoBehaviour {
	float h;
	Vehicle2D _vehicle;
	public Vehicle2D vehicle {
		get {
			// Looked up on first access, then cached.
			if (_vehicle == null) {
				_vehicle = GetComponent<Vehicle2D>();
			}
			return _vehicle;
		}
	}
	public float v;
	
	void Update() {
		v = Input.GetAxis("Vertical");
		h = Input.GetAxis("Horizontal");
        vehicle.SetTorque(v);
        vehicle.SetTilt(-v);
        if (Input.GetKeyDown(KeyCode.Space)) {
            vehicle.StepOnBrake();
        }
        if (Input.GetKeyUp(KeyCode.Space)) {
            vehicle.ReleaseWheels();
        }
	}
	
	void FixedUpdate() {
	}
}
