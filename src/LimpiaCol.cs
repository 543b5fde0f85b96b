/*
 * Deletes resource and snow objects that enter its trigger after a 0.8 second delay, first
 * checking that the collider still exists.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;



public class LimpiaCol : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

	}
	void Update () {
		
	}
	
	IEnumerator OnTriggerEnter(Collider c) {
		yield return new WaitForSeconds (0.8f);
		if(c!=null) if (c.tag == "Snow" || c.tag =="Bayas" || c.tag =="Madera" || c.tag =="Gold" || c.tag =="Gain") Destroy (c.gameObject);
	}
}
