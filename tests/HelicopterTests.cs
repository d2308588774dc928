/*
 * Exercises the helicopter scene through Program.Scene and Program.Step, with input set directly
 * in Input.values. GameObject.all and Input.values are static, so the constructor, run before each
 * test, clears them; Time.time is not reset and keeps growing across tests.
 */
using System.Numerics;
using UnityEngine;
using Xunit;

public class HelicopterTests {
	Helicopter_Script helicopter;

	public HelicopterTests () {
		GameObject.all.Clear ();
		Input.values.Clear ();
		helicopter = Program.Scene ();
	}

	[Fact]
	public void Flight () {
		Input.values["Vertical2"] = 1;
		helicopter.rotor_Velocity = 0.9995f;
		Program.Step ();
		Assert.Equal (1, helicopter.rotor_Velocity);
		Assert.Equal (22229.986f, helicopter.GetComponent<Rigidbody> ().force.Y, 0.01f);
		Input.values["Vertical2"] = -1;
		helicopter.rotor_Velocity = 0.0005f;
		Program.Step ();
		Assert.Equal (0, helicopter.rotor_Velocity);
		Input.values.Clear ();
		helicopter.rotor_Velocity = 1;
		// With no input and a 30° tilt, the throttle must fall and up.Y must pass cos 30° ≈ 0.866,
		// so the tilt shrinks within one step.
		helicopter.transform.rotation = Quaternion.Euler (30, 0, 0);
		Program.Step ();
		Assert.True (helicopter.rotor_Velocity < 1);
		Assert.True (helicopter.transform.up.Y > 0.87f);
		helicopter.transform.rotation = Quaternion.Euler (100, 0, 0);
		Program.Step ();
		Assert.Equal (Quaternion.Euler (100, 0, 0), helicopter.transform.rotation);
	}

	[Fact]
	public void RotorsAndSound () {
		helicopter.rotor_Velocity = 0.5f;
		Input.values["Vertical2"] = 1;
		Program.Step ();
		Program.Step ();
		Assert.Equal (0.501f, helicopter.GetComponent<AudioSource> ().pitch, 5);
		Assert.Equal (72, helicopter.main_Rotor_GameObject.transform.rotation.eulerAngles.y, 3);
	}

	[Fact]
	public void Gun () {
		GameObject gun = helicopter.GetComponent<Helicopter_Weapon_Script> ().gun_Emitter_Object;
		AudioSource sound = gun.GetComponent<AudioSource> ();
		Input.values["Fire1"] = 1;
		for (int step = 0, plays = 0; step < 30; step++, plays = sound.plays) {
			Program.Step ();
			Assert.Equal (sound.plays > plays, gun.GetComponent<ParticleEmitter> ().emit);
		}
		Assert.Equal (4, sound.plays);
		Transform impact = GameObject.all[^1].transform;
		// A ray from the gun at height 10 facing (0, -0.5, 0.866) meets the ground 20 units along,
		// at Z = 20 × 0.866 ≈ 17.3205; the test also expects the impact to face straight up.
		Assert.Equal (17.3205f, impact.position.Z, 4);
		Assert.Equal (1, impact.forward.Y, 3);
	}

	[Fact]
	public void LightPulse () {
		Program.Step ();
		Assert.Equal (Mathf.Sin (Time.time), GameObject.all[0].GetComponent<Light> ().intensity);
	}
}
