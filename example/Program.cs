/*
 * Builds a scene of a light, a gun and a helicopter, then reads lines of held inputs such as
 * "Vertical2=1 Fire1=1". For each line it runs fifty 0.02 s steps, one simulated second, and
 * prints the helicopter's state. Scene and Step are shared with the tests and set the static
 * fields, so Scene must run before Step.
 */
using System;
using System.Linq;
using UnityEngine;

public static class Program {
	static Helicopter_Script helicopter;
	static Rigidbody body;

	public static Helicopter_Script Scene () {
		// Made first so it sits at GameObject.all[0], where Main and the tests read its intensity.
		GameObject light = new GameObject ("Light");
		light.AddComponent<Light> ();
		light.AddComponent<Light_Pulse_Script> ();

		GameObject gun = new GameObject ("Gun");
		gun.AddComponent<AudioSource> ();
		gun.AddComponent<ParticleEmitter> ();
		gun.transform = new Transform { position = new Vector3 (0, 10, 0), rotation = Quaternion.Euler (30, 0, 0) };

		GameObject helicopterObject = new GameObject ("Helicopter");
		body = helicopterObject.AddComponent<Rigidbody> ();
		body.mass = 1000;
		helicopterObject.AddComponent<AudioSource> ();
		Helicopter_Weapon_Script weapon = helicopterObject.AddComponent<Helicopter_Weapon_Script> ();
		weapon.gun_Emitter_Object = gun;
		weapon.bullet_Impact_Prefab = new GameObject ("Impact");
		helicopter = helicopterObject.AddComponent<Helicopter_Script> ();
		helicopter.main_Rotor_GameObject = new GameObject ("Main Rotor");
		helicopter.tail_Rotor_GameObject = new GameObject ("Tail Rotor");
		return helicopter;
	}

	public static void Step () {
		Time.deltaTime = 0.02f;
		Time.time += Time.deltaTime;
		// Cleared each step, so the printed lift and torque hold only the last step's pushes.
		body.force = body.torque = Vector3.Zero;
		foreach (string message in new[] { "FixedUpdate", "Update" })
			foreach (GameObject gameObject in GameObject.all.ToArray ())
				gameObject.SendMessage (message);
	}

	static void Main () {
		Scene ();
		for (string line; (line = Console.ReadLine ()) != null;) {
			Input.values = line.Split (' ', StringSplitOptions.RemoveEmptyEntries).ToDictionary (held => held.Split ('=')[0], held => float.Parse (held.Split ('=')[1]));
			for (int step = 0; step < 50; step++)
				Step ();
			GameObject[] impacts = GameObject.all.Where (impact => impact.name == "Impact(Clone)").ToArray ();
			Console.WriteLine ($"throttle {helicopter.rotor_Velocity} lift {body.force} torque {body.torque} pitch {helicopter.GetComponent<AudioSource> ().pitch} impacts {impacts.Length} last {impacts.LastOrDefault ()?.transform.position} light {GameObject.all[0].GetComponent<Light> ().intensity}");
		}
	}
}
