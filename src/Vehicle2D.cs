using UnityEngine;

/// <summary>
/// The car: motors on its wheel joints drive it, torque on its body tilts it, and the brake
/// locks the wheels until they are released.
/// </summary>
public class Vehicle2D : MonoBehaviour 
{
	public WheelJoint2D[] wheels;
	public float maxSpeed;
	public float tiltTorque;
	bool braking;

	/// <summary>
	/// Runs the wheel motors at v times maxSpeed; with v at 0 the wheels roll free. Ignored
	/// while braking.
	/// </summary>
	public void SetTorque(float v)
	{
		if (!braking) {
			SetMotors (v != 0, v * maxSpeed);
		}
	}
	public void SetTilt(float t)
	{
		GetComponent<Rigidbody2D> ().AddTorque (t * tiltTorque);
	}
	public void StepOnBrake()
	{
		braking = true;
		SetMotors (true, 0);
	}
	public void ReleaseWheels()
	{
		braking = false;
		SetMotors (false, 0);
	}
	void SetMotors(bool on, float speed)
	{
		foreach (WheelJoint2D wheel in wheels)
		{
			JointMotor2D motor = wheel.motor;
			motor.motorSpeed = speed;
			wheel.motor = motor;
			wheel.useMotor = on;
		}
	}
}
