/*
 * Fires a hitscan gun while Fire1 is held, at most once per weapon_Fire_Delay seconds; each shot
 * plays a sound, emits particles and places the impact prefab where a forward ray hits.
 */
using UnityEngine;

[System.Serializable]
public partial class Helicopter_Weapon_Script : MonoBehaviour {
	public GameObject gun_Emitter_Object;
	public GameObject bullet_Impact_Prefab;
	public float weapon_Fire_Delay = 0.1f;
	float weapon_Fire_Timer = 0;

	void  Update (){
		// Cleared each frame so particles emit only on firing frames.
		gun_Emitter_Object.GetComponent<ParticleEmitter>().emit = false;

		if (Input.GetButton ("Fire1") && weapon_Fire_Timer >= weapon_Fire_Delay) {
			weapon_Fire_Timer = 0;
			gun_Emitter_Object.GetComponent<AudioSource>().Play();
			gun_Emitter_Object.GetComponent<ParticleEmitter>().emit = true;
			RaycastHit hit;

			if (Physics.Raycast (gun_Emitter_Object.transform.position, gun_Emitter_Object.transform.forward, out hit))
				Instantiate (bullet_Impact_Prefab, hit.point, Quaternion.LookRotation(hit.normal));
		
		}
		weapon_Fire_Timer += Time.deltaTime;
	}

}
