/*
 * Pulses the attached light's intensity as the sine of elapsed time.
 */
using UnityEngine;

[System.Serializable]
public class Light_Pulse_Script : MonoBehaviour {
	void  Update (){
		GetComponent<Light>().intensity = Mathf.Sin ( Time.time );
	}
}
