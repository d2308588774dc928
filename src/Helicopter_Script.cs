/*
 * Simulates helicopter flight from input axes. Update sets the throttle rotor_Velocity, clamped to
 * 0 to 1, and a tail rotor value, spins the rotor models and sets the engine sound's pitch.
 * FixedUpdate turns those values into lift along the body's up axis and torque for pitch, roll and
 * yaw. The two active flags are static, so they switch rotor physics for every helicopter at once.
 */
using UnityEngine;

[System.Serializable]
public partial class Helicopter_Script : MonoBehaviour {

	public static int max_Rotor_Velocity = 7200; //degrees per second
	public float max_Rotor_Force = 22241.107f;

	public float max_tail_Rotor_Force = 15000;
	public static bool main_Rotor_Active = true; //turn rotor physics on or off
	public static bool tail_Rotor_Active = true; //turn rotor physics on or off

	public float max_Tail_Rotor_Velocity = 2200; //degrees per second

	public float forward_Rotor_Torque_Multiplier = 0.5f; //tilt the heli forwards
	public float sideways_Rotor_Torque_Multiplier = 0.5f; //tilt the heli sideways

	public GameObject main_Rotor_GameObject;
	public GameObject tail_Rotor_GameObject;

	void  FixedUpdate (){

		Vector3 velocity = new Vector3(); 

		Vector3 rotor_Torque_Scale = new Vector3 (Input.GetAxis ("Vertical") * forward_Rotor_Torque_Multiplier, 1,	                                 -Input.GetAxis ("Horizontal2") * sideways_Rotor_Torque_Multiplier);

		if (main_Rotor_Active) {


			// The Y of the scale is 1, so this adds yaw torque of max_Rotor_Force times throttle,
			// which the tail rotor term below cancels when no rudder input is given.
			velocity += rotor_Torque_Scale * max_Rotor_Force * rotor_Velocity;


			GetComponent<Rigidbody>().AddRelativeForce (Vector3.up * max_Rotor_Force * rotor_Velocity);
			// Below 80 degrees of tilt, ease back toward level while keeping the heading, faster
			// at higher throttle.
			if (Vector3.Angle(Vector3.up, transform.up) < 80)
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.Euler (0, transform.rotation.eulerAngles.y, 0), Time.deltaTime * rotor_Velocity * 2);

		}
		if (tail_Rotor_Active)
			velocity -= Vector3.up * max_tail_Rotor_Force * tail_Rotor_Velocity;

		GetComponent<Rigidbody>().AddRelativeTorque(velocity);

	}

	//throttle related, these two variables will affect how the rotor force scales
	public float rotor_Velocity = 0; //updated via script
	float tail_Rotor_Velocity = 0; //updated via script



	float rotor_Rotation = 0;
	float tail_Rotor_Rotation = 0;
	
	
	void  Update (){


		GetComponent<AudioSource>().pitch = rotor_Velocity;




		if (main_Rotor_Active)
			main_Rotor_GameObject.transform.rotation = transform.rotation * Quaternion.Euler (0, rotor_Rotation, 0); //update rotor animation

		if (tail_Rotor_Active)
			tail_Rotor_GameObject.transform.rotation = transform.rotation * Quaternion.Euler (tail_Rotor_Rotation, 0, 0); //update tail rotor animation

		rotor_Rotation += max_Rotor_Velocity * rotor_Velocity * Time.deltaTime;
		tail_Rotor_Rotation += max_Tail_Rotor_Velocity * rotor_Velocity * Time.deltaTime;

		float temp_rotor_Velocity = (GetComponent<Rigidbody>().mass * Mathf.Abs (Physics.gravity.y)) / max_Rotor_Force;
		// Tail value that balances the main rotor yaw: at throttle 0.5, 22241.107 × 0.5 / 15000 ≈
		// 0.741, giving about 11120.6 of opposing torque.
		float temp_tail_Rotor_Velocity = (max_Rotor_Force * rotor_Velocity) / max_tail_Rotor_Force;


		// With no throttle input, drift slowly toward the hover throttle, where lift equals mass
		// times gravity.
		if (Input.GetAxis ("Vertical2") != 0)
			rotor_Velocity += Input.GetAxis ("Vertical2") * 0.001f;
		else
			rotor_Velocity = Mathf.Lerp (rotor_Velocity, temp_rotor_Velocity, Time.deltaTime * Time.deltaTime * 5);



		tail_Rotor_Velocity = temp_tail_Rotor_Velocity - Input.GetAxis ("Horizontal");

		if (rotor_Velocity > 1)
			rotor_Velocity = 1;
		else if (rotor_Velocity < 0)
			rotor_Velocity = 0;


	}
}
